/// <summary>
/// Subclasses NorvitiaMonoBehaviour without adding or overriding any member.
/// </summary>
public class NorvitiaPlatformMonobehaviour : NorvitiaMonoBehaviour {
}
