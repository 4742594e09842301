// Stand-in for Cartoon FX's CFX_Demo_Translate, a demo script that moves an effect; the game's
// scripts only switch it off.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour { }
