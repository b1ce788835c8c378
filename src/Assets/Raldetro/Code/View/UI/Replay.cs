using UnityEngine;

public class Replay : MonoBehaviour
{
    [SerializeField]
    private string SceneName;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ReplayScene()
    {
        Debug.LogError("Load new scene");
        // The scene must be in the build settings. Reloading does not reset static counters.
        Application.LoadLevel(SceneName);
    }
}
