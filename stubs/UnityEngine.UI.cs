// Stand-in for Unity's UI module: AdManager names it and uses none of it.
namespace UnityEngine.UI { }
