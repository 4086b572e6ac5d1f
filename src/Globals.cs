/// <summary>
/// Static state shared across the game: the current savegame, the options and the loaded texts.
/// </summary>
public static class Globals {
	public static Savegame TheSavegame = new Savegame();
	public static Options TheOptions = new Options();
	public static TextManager TextManager = new TextManager();
}
