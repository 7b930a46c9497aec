using UnityEngine;

public class ApplyMaterial : MonoBehaviour
{

    public Material[] Mats;
    public bool Isrot;
    public Vector3 r;
    bool f;
    public bool applymesh;
    public bool scale;
    // Use this for initialization
    void Start()
    {

        for (int i = 1; i < transform.childCount; i++)
        {
            f = !f;
            int _mat = f ? 1 : 0;
            transform.GetChild(i).GetComponent<MeshRenderer>().material = Mats[_mat];
            r += r;
            if (Isrot)
            {
                transform.GetChild(i).transform.localEulerAngles = new Vector3(r.x, r.y, r.z);
            }
            float scaleX = Random.Range(0.5f, 1.3f);
            float scaleZ = Random.Range(0.5f, 1.3f);
            if (scale)
            {
                Vector3 defaultScale = transform.GetChild(i).transform.localScale;

                transform.GetChild(i).transform.localScale = new Vector3(defaultScale.x * scaleX, defaultScale.y,
                    defaultScale.z * scaleZ);

            }
        }

    }
    void Update()
    {

    }
}
