/*
 * Turns item colliders on or off depending on whether each item's world position lies between two
 * marker transforms, so that only items inside the visible panel area take clicks. Each LateUpdate
 * compares the panel's clip offset on the scroll axis with the stored value. When the two differ,
 * it checks every collider again and stores the new offset.
 */
using UnityEngine;

//保持检查panel的clipRange是否发生改变以便及时刷新collider状态。
//注意依附物体必须是具有clipRangedpanel（比如UIScrollView）
public class DisableColliderOutPanel : MonoBehaviour {

	public UIPanel panel;
	protected float previousX;
	protected float previousY;

	public Transform topOrLeft;
	public Transform bottomOrRight;

	public Collider[] items;
	public bool isHorizontal;

	void Start(){
		previousX = panel.clipRange.z;
		previousY = panel.clipRange.w;
	}

	void LateUpdate () {
		if(isHorizontal){

			if(previousX != panel.clipRange.x){
				
				//根据item的world position确定状态
				foreach(Collider item in items){
					// Horizontal mode: an item left of topOrLeft or right of bottomOrRight on x is
					// disabled. An item between them, with the bounds included, is enabled.
					if(item.transform.position.x < topOrLeft.position.x ||
					   item.transform.position.x > bottomOrRight.position.x){
						if(item.enabled)
							item.enabled = false;
					}else{
						if(!item.enabled)
							item.enabled = true;
					}
				}
				previousX = panel.clipRange.x;
			}
			
		}else{

			if(previousY != panel.clipRange.y){
				
				//根据item的world position确定状态
				foreach(Collider item in items){
					// Vertical mode reverses the roles: topOrLeft is the upper bound on y and
					// bottomOrRight is the lower bound.
					if(item.transform.position.y < bottomOrRight.position.y ||
					   item.transform.position.y > topOrLeft.position.y){
						if(item.enabled)
							item.enabled = false;
					}else{
						if(!item.enabled)
							item.enabled = true;
					}
				}
				previousY = panel.clipRange.y;
			}
		}

	}
}
