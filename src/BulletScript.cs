using UnityEngine;
using System.Collections;

public class BulletScript : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider incoming)
    {
        if (incoming.name.Contains("Obstacle"))
        {
            if (SoundManagerGame._soundManager)
            {
                SoundManagerGame._soundManager.play("Hit");
            }
            LeanTween.moveLocalY(incoming.transform.parent.gameObject, incoming.transform.parent.position.y - 1, 0.04f)
                     .setEaseInSine();
            incoming.transform.position += new Vector3(0, 1, 0);
            incoming.gameObject.AddComponent<ObstacleDestroy>();
            GameManager._gameManager.ObstaclesDestroyed++;
            GameManager._gameManager.CurrentObstaclestoDestroy--;
            PlayerPrefs.SetInt("Shots", PlayerPrefs.GetInt("Shots") + 1);
            incoming.transform.parent = null;
            Destroy(gameObject);

        }

        if (incoming.name.Contains("Diamond"))
        {
            if (SoundManagerGame._soundManager)
            {
                SoundManagerGame._soundManager.play("Win");
            }
            PlayerPrefs.SetInt("Gem", PlayerPrefs.GetInt("Gem") + 1);
            Destroy(incoming.gameObject);
            Destroy(gameObject);
        }

        if (incoming.name.Contains("Treasure"))
        {
            if (SoundManagerGame._soundManager)
            {
                SoundManagerGame._soundManager.play("Hit");
            }
            Instantiate(GameManager._gameManager.RedYelloBox, incoming.transform.position, incoming.transform.rotation);
            incoming.GetComponent<Treasure>().TreasureHealth--;
            GameManager._gameManager.CurrentObstaclestoDestroy--;
            Destroy(gameObject);
        }
    }


    void OnCollisionEnter(Collision incoming)
    {

        if (incoming.collider.name.Contains("Stop"))
        {
            GameManager._gameManager.GameStarted = false;
            FindObjectOfType<InGameUI>().OnLevelFail();
            if (SoundManagerGame._soundManager)
            {
                SoundManagerGame._soundManager.play("Fail");
            }

        }
    }
}
