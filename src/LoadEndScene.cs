/*
 * Loads the scene at build index 5 as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadEndScene : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene(5);
    }

    void Update()
    {
        
    }
}
