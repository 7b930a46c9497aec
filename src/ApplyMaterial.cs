using UnityEngine;

public class ApplyMaterial : MonoBehaviour
{

    public Material[] Mats;
    public bool Isrot;
    public Vector3 r;
    bool odd;
    public bool applymesh;
    public bool scale;
    // Use this for initialization
    void Start()
    {

        for (int i = 1; i < transform.childCount; i++)
        {
            odd = !odd;
            transform.GetChild(i).GetComponent<MeshRenderer>().material = Mats[odd ? 1 : 0];
            r += r;
            if (Isrot)
            {
                transform.GetChild(i).localEulerAngles = r;
            }
            float scaleX = Random.Range(0.5f, 1.3f);
            float scaleZ = Random.Range(0.5f, 1.3f);
            if (scale)
            {
                Vector3 defaultScale = transform.GetChild(i).localScale;

                transform.GetChild(i).localScale = new Vector3(defaultScale.x * scaleX, defaultScale.y,
                    defaultScale.z * scaleZ);

            }
        }

    }
    void Update()
    {

    }
}
