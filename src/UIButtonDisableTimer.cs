/*
 * After each click, the button is locked for DisableTime seconds and is then made interactable
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIButtonDisableTimer : MonoBehaviour
{
	public float DisableTime = 2.0f;
	private Button mBtn;
	private float mTimer = 0.0f;

	private void Start()
	{
		mBtn = this.GetComponent<Button>();
		if (mBtn != null)
		{
			mBtn.onClick.AddListener(OnClick);
		}
	}

	private void OnClick()
	{
		if (mBtn != null)
		{
			mBtn.interactable = false;
			mTimer = DisableTime;
		}
	}

	private void Update()
	{
		// The countdown runs whenever the button is not interactable. Once mTimer is at or below
		// 0, code elsewhere that disables the button is undone on the next frame.
		if (mBtn != null && mBtn.interactable == false)
		{
			mTimer -= Time.deltaTime;

			if (mTimer <= 0.0f)
			{
				mBtn.interactable = true;
			}
		}
	}


}
