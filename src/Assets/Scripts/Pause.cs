/*
 * Pause menu handlers: pausing sets the time scale to 0 and shows the menu, and the other three
 * set it back to 1, since the time scale carries over into a newly loaded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour
{
    public GameObject Menu;

    public void Pauses()
    {
        Time.timeScale = 0;
        Menu.SetActive(true);
    }

    public void resume()
    {
        Time.timeScale = 1;
        Menu.SetActive(false);
    }

    public void restart()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Map");
        Menu.SetActive(false);
    }

    public void Mneu()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
        Menu.SetActive(false);
    }
}
