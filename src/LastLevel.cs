/*
 * When the player enters, shows the completed menu and freezes game time by setting timeScale to
 * zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LastLevel : MonoBehaviour
{

    public GameObject completedMenu;


    public void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            completedMenu.SetActive(true);
            Time.timeScale = 0;
        }

    }

}
