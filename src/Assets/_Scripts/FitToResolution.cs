/*
 * Widens panel clip areas, label line widths and sprite x scales once, based on the screen aspect
 * ratio, and then removes itself. Start sorts the ratio into one of three classes, and the first
 * LateUpdate after that applies the offsets.
 */
using UnityEngine;

/// <summary>
/// 自动切换机型分辨率
/// </summary>
public class FitToResolution : MonoBehaviour {

	public UIPanel[] panels;	//组
	public UILabel[] labels;	//文字(lineWidth)
	public UISprite[] sprites;  //缩放类(strScale)

	private bool isInit;
	public enum MobileDevice{
		ipad,iphone,iphone5
	}

	protected MobileDevice device;

	void Start () {
		float ratio = (float)Screen.width / Screen.height;	//4:3 ipad, 3:2 iphone, 16:9 iphone5
		// Above 1.6 is the widest class, above 1.4 the middle class, and anything else the 4:3
		// class. For example, 1136x640 gives 1.775, 960x640 gives 1.5 and 1024x768 gives 1.33.
		device = ratio > 1.6f ? MobileDevice.iphone5 : (ratio > 1.4f ? MobileDevice.iphone : MobileDevice.ipad);
		isInit = true;
	}
	
	// 用早期化方式，因为klg是9：7，而其他都是3：2，在awake修改其实只是iphone可用
	void LateUpdate () {
		if(!isInit)
			return;

		Vector4 vec = new Vector4(0,0,0,0);
		for(int i = 0;i < panels.Length;i++){
			vec = panels[i].clipRange;
			vec.z = FloatChangedWidth(vec.z);
			panels[i].clipRange = vec;
		}
		for(int i = 0;i < labels.Length;i++){
			labels[i].lineWidth = IntChangedWidth(labels[i].lineWidth);
		}
		Vector3 sc = Vector3.zero;
		for(int i = 0;i < sprites.Length;i++){
			sc = sprites[i].transform.localScale;
			sc.x = FloatChangedWidth(sc.x);
			sprites[i].transform.localScale = sc;
		}

		//做完自己的事就消失组价
		Destroy(this);
	}

	/// <summary>
	/// Adds a fixed offset of 128 in the middle class and 332 in the widest class, and leaves the
	/// 4:3 class unchanged. For example, a clip width of 1024 becomes 1152 or 1356.
	/// </summary>
	private float FloatChangedWidth(float value){
		if(device == MobileDevice.iphone){
			value = 1152 - (1024 - value);
		}else if(device == MobileDevice.iphone5){
			value = 1356 - (1024 - value);
		}
		return value;
	}
	
	/// <summary>
	/// Integer version of FloatChangedWidth, used for label line widths.
	/// </summary>
	private int IntChangedWidth(int value){

		if(device == MobileDevice.iphone){
			value = 1152 - (1024 - value);
		}else if(device == MobileDevice.iphone5){
			value = 1356 - (1024 - value);
		}

		return value;
	}
}
