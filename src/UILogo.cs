/*
 * Startup logo screen. InitUI instantiates the logo prefab under the UI root. On Start, the
 * component picks the hero variant on non-Windows systems set to a Chinese language and the other
 * variant everywhere else, posting a Wwise sound event and loading the matching animator
 * controller. After 5 or 3 seconds it opens the resource-update UI, destroys itself, and unloads
 * unused assets.
 */
using UnityEngine;

public class UILogo : MonoBehaviour {

	float timer;
	bool needShowHero = true;

	public static void InitUI()
	{
		_initReal ();
	}

	static void _initReal()
	{
		var obj = Resources.Load ("Prefab/ResUpdator/ui_logo") as GameObject;
		var go = GameObject.Instantiate<GameObject> (obj);

		go.transform.SetParent (U1SceneObjs.UIRoot.transform);

	}

	// Use this for initialization
	void Start () {
		// The hero variant needs both a non-Windows player or editor and a Chinese, Simplified
		// Chinese or Traditional Chinese system language.
		needShowHero = Application.platform != RuntimePlatform.WindowsPlayer &&
			Application.platform != RuntimePlatform.WindowsEditor &&
			(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional);
			

        // First music is initialized before the logo sound is posted.
        AudioManager.Initialize_FirstMusic();

		Animator ani = gameObject.GetComponent<Animator>();
		if (ani != null)
		{
			if (needShowHero)
			{
				//播放logo
				AkSoundEngine.PostEvent ("logo_hero", U1SceneObjs.UICamera);

                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/ResUpdator/an/ui_logo 1");
			}
			else
			{
				//播放logo
				AkSoundEngine.PostEvent ("logo_norbenor", U1SceneObjs.UICamera);

                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/ResUpdator/an/ui_logo 2");
			}
		}
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;

		bool showOver = false;
		if (needShowHero)
		{
			// The hero variant lasts 5 seconds; the other lasts 3.
			if (timer >= 5f)
				showOver = true;
		}
		else
		{
			if (timer >= 3f)
				showOver = true;
		}

		if (showOver)
		{
			UIResUpdate.InitUI ();

			// Deactivating first stops further Update calls, because Destroy only takes effect at
			// the end of the frame.
			gameObject.SetActive (false);
			GameObject.Destroy (gameObject);
		}
	}

	void OnDestroy()
	{
		// Frees the logo's loaded resources, such as the animator controller, once nothing
		// references them.
		Resources.UnloadUnusedAssets ();
	}
}
