/*
 * A single message box. ShowMessageBox fills the labels, hides Cancel when cancel is null, stores
 * the callback and shows the box. BtnOK and BtnCancel hide it and pass true or false to that
 * callback. Instance points at the last one awoken.
 */
using UnityEngine;

public class KMUITools : MonoBehaviour {

	public GameObject msgBox;
	public UILabel labTitle;
	public UILabel labText;
	public UILabel labOK;
	public UILabel labCancel;
	public GameObject btnCancel;

	protected System.Action<bool> callback;

	public static KMUITools Instance;

	void Awake(){Instance = this;}

	//cancel为null时不显示取消按钮
	public void ShowMessageBox(string title, string text, string ok, string cancel, System.Action<bool> callback = null){
		labTitle.text = title;
		labText.text = text;
		labOK.text = ok;
		labCancel.text = cancel;
		KMTools.SetActive(btnCancel,cancel != null);
		this.callback = callback;
		KMTools.SetActive(msgBox,true);
	}

	public void BtnOK(){Close(true);}

	public void BtnCancel(){Close(false);}

	void Close(bool isSure){
		KMTools.SetActive(msgBox,false);
		if(callback != null)
			callback(isSure);
	}
}
