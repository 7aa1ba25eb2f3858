// Headless stand-in for the Unity engine: types that give the namespaces UnityEngine.Video, UnityEngine.U2D and
// UnityEngine.Sprites their existence; the project's files name these namespaces in `using` lines only.
namespace UnityEngine.Video { public sealed class VideoPlayer : Behaviour { } }
namespace UnityEngine.U2D { public class SpriteAtlas : Object { } }
namespace UnityEngine.Sprites { public sealed class DataUtility { } }
