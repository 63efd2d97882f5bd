// Stand-ins for UnityEngine.UI and UnityEngine.Advertisements: the scripts import both namespaces
// and use no type of them, so each holds one empty type.
namespace UnityEngine.UI { public class Graphic { } }
namespace UnityEngine.Advertisements { public static class Advertisement { } }
