// Stand-in for the SuperTextMesh text plug-in: the shared settings asset a text mesh refers to (kept, never read here).
using UnityEngine;

public class SuperTextMeshData : ScriptableObject { }
