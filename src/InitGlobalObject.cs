/*
 * Ensures one persistent copy each of three prefabs exists: each is looked up by the prefab's
 * name, instantiated when missing, and new copies are marked to survive scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitGlobalObject : MonoBehaviour {

    public GameObject audioManagerPrefab;
    public GameObject crossPlatformPrefab;
    public GameObject leanLocalizationPrefab;
    // Use this for initialization
    void Awake()
    {
        GameObject am = GameObject.Find(audioManagerPrefab.name);
        if (am == null)
        {
            am = GameObject.Instantiate(audioManagerPrefab, Vector3.zero, Quaternion.identity);
            // Renaming drops the "(Clone)" suffix Instantiate adds, so the Find above matches this
            // object when a scene runs this again, and no duplicate is created.
            am.name = audioManagerPrefab.name;
            GameObject.DontDestroyOnLoad(am);
        }

        GameObject cp = GameObject.Find(crossPlatformPrefab.name);
        if (cp == null)
        {
            cp = GameObject.Instantiate(crossPlatformPrefab, Vector3.zero, Quaternion.identity);
            cp.name = crossPlatformPrefab.name;
            GameObject.DontDestroyOnLoad(cp);
        }

        GameObject lp = GameObject.Find(leanLocalizationPrefab.name);
        if (lp == null)
        {
            lp = GameObject.Instantiate(leanLocalizationPrefab, Vector3.zero, Quaternion.identity);
            lp.name = leanLocalizationPrefab.name;
            GameObject.DontDestroyOnLoad(lp);
        }
    }
}
