/*
 * Polls Unity's joystick name list every three seconds from a coroutine started in Awake. It flips
 * a connected flag and logs only when the list goes from empty to non-empty or back. The latest
 * instance to run Awake is stored statically, so IsConnectedOK can report its flag, or false if
 * none exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConnectToIosController : MonoBehaviour {

    static ConnectToIosController instance = null;
    bool connected = false;
    UnityEngine.UI.Text mTextCom = null;
	// Use this for initialization
	void Awake ()
    {
        StartCoroutine(CheckForControllers());
        instance = this;
    }

    void Start()
    {

    }

    public static bool IsConnectedOK()
    {
        if (instance != null)
        {
            return instance.connected;
        }
        return false;
    }

    IEnumerator CheckForControllers()
    {
        while (true)
        {
            string[] controllers = Input.GetJoystickNames();
            if (!connected && controllers.Length > 0)
            {
                connected = true;
                GSELog.LogInfo("Connected OK!");
            }
            else if (connected  && controllers.Length == 0)
            {
                connected = false;
                GSELog.LogInfo("Disconnected!");
            }
            // The three-second wait bounds how quickly a plug or unplug is noticed.
            yield return new WaitForSeconds(3f);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
