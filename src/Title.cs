/*
 * Title-screen button handlers: StartGame loads build index 1 and StartGdame loads build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Title : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
    
    
    public void StartGame()
    {
        SceneManager.LoadScene(1);
    }
    
    public void StartGdame()
    {
        SceneManager.LoadScene(0);
    }
}
