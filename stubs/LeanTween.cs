// Stand-in for the LeanTween plug-in: nothing is drawn here, so a move ends at once at its target.
using UnityEngine;

public class LTDescr
{
    public LTDescr setEaseInSine() => this;
}

public static class LeanTween
{
    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        gameObject.transform.position.y = to;
        return new();
    }
}
