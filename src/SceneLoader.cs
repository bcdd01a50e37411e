/*
 * Menu button handlers that load a scene by name, replacing the current one, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public void StartGame()
    {
        SceneManager.LoadScene("BreweryLevel");
    }
    public void CreditsButton()
    {
        SceneManager.LoadScene("CreditsScene");
    }

    public void BackButton()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Quit()
    {
        // Has no effect when running in the editor.
        Application.Quit();
    }
}
