/*
 * Holds the static Instance through which other scripts reach the shared Click, Save,
 * TreasureGoblin and Dosa references. The first GameManager to wake becomes Instance. Helper
 * managers are fetched on each access by searching this object and its parents.
 */
using UnityEngine;
using System.Security.Cryptography;
using UM;
using UnityEngine.SceneManagement;


public class GameManager : MonoBehaviour 
{
    private IAPManager iapMgr;

    private static GameManager instance;
    public static GameManager Instance{
        get{
            return instance;
        }
    }

	public Click click;
	public Save save;
    public TreasureGoblin treasureGoblin;
    public Dosa dosa;

    void Awake()
    {
        CreateInstance();
    }

    private void CreateInstance()
    {
        // A later GameManager leaves Instance unchanged but still runs Init and builds its own
        // IAPManager.
        if (instance == null)
        {
            instance = this;
        }

        Init();
    }

    private void Init()
    {
        Debug.Log("GameManager Init!");
        
		iapMgr = new IAPManager();
    }

    public ObjectManager ObjMgr
    {
        get { return gameObject.GetComponentInParent<ObjectManager>(); }
    }

    public AdManager AdMgr
    {
        get { return gameObject.GetComponentInParent<AdManager>(); }
    }

    public DebugMode DebugMode
    {
        get { return gameObject.GetComponentInParent<DebugMode>(); }
    }

    public AchievementNotify AchievementNotify
    {
        get { return gameObject.GetComponentInParent<AchievementNotify>(); }
    }

    public IAPManager IAPMgr
    {
        get { return iapMgr; }
    }

    public string version
    {
        // Read from an apkVersion on this same object, not from its parents.
        get { return gameObject.GetComponent<apkVersion>().versionName; }
    }
}
