using UnityEngine;

/* PRAGMAS*/

#pragma warning disable 618, 649
#pragma warning restore    168
#pragma warning disable 414


public class NorvitiaGameCenterEvents : MonoBehaviour {
}
