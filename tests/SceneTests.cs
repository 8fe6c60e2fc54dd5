/*
 * Advances time with MenuScene.Wait to check scene behaviour: a delayed level load, the camera
 * drifting along its path and back, scroll-list colliders switched by the panel's clip range, and
 * layout widened by screen size. The clip tests move the list panel and set its clipRange, then
 * wait one frame so the collider update runs before the assertions. The resolution theory passes
 * the screen size as a save entry. It expects the same extra width to be added to the clip width,
 * the label's line width and the background's scale, after which the FitToResolution component is
 * gone.
 */
using UnityEngine;
using Xunit;
using static MenuScene;

public class SceneTests {
	[Fact]
	public void LoadSceneLoadsTheSetLevelAfterItsWait(){
		Play.Start();
		Application.loadedLevelName = null;
		Load("Level_1_3", 2);
		// 1.9 seconds is just short of the 2-second delay, so no level has loaded yet; another 0.2
		// seconds passes it.
		Wait(1.9f);
		Assert.Null(Application.loadedLevelName);
		Wait(0.2f);
		Assert.Equal("Level_1_3", Application.loadedLevelName);
	}

	[Fact]
	public void CameraDriftsAlongThePathAndBack(){
		Play.Start();
		Wait(120);
		Assert.InRange(camera.transform.position.x, 99, 101);
		Assert.InRange(camera.transform.position.y, 19, 21);
		Wait(180);
		Assert.InRange(camera.transform.position.x, 149, 151);
	}

	[Fact]
	public void ScrollListItemsOutsideItsClipCannotBeClicked(){
		Play.Start();
		Click("Level_1_4");
		Assert.False(Play.Active("pnlDifficulty"));
		Click("Level_1_1");
		Assert.True(Play.Active("pnlDifficulty"));
		GameObject list = GameObject.Find("pnlLevels");
		list.transform.localPosition = new Vector3(-100, 0, 0);
		list.GetComponent<UIPanel>().clipRange = new Vector4(100, 0, 400, 100);
		Wait(frame);
		Assert.False(GameObject.Find("Level_1_1").GetComponent<Collider>().enabled);
		Assert.True(GameObject.Find("Level_1_4").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void VerticalListCollidersFollowItsClipRange(){
		Play.Start();
		DisableColliderOutPanel list = GameObject.Find("pnlLevels").GetComponent<DisableColliderOutPanel>();
		list.isHorizontal = false;
		list.transform.localPosition = new Vector3(0, 100, 0);
		list.panel.clipRange = new Vector4(0, -100, 400, 100);
		Wait(frame);
		Assert.DoesNotContain(list.items, item => item.enabled);
		list.transform.localPosition = Vector3.zero;
		list.panel.clipRange = new Vector4(0, 0, 400, 100);
		Wait(frame);
		Assert.All(list.items, item => Assert.True(item.enabled));
	}

	[Theory]
	[InlineData("960x640", 128)]
	[InlineData("1136x640", 332)]
	[InlineData("1024x768", 0)]
	public void FitToResolutionWidensForIPhoneScreens(string screen, int wider){
		Play.Start("screen=" + screen);
		Assert.Equal(400 + wider, GameObject.Find("pnlLevels").GetComponent<UIPanel>().clipRange.z);
		Assert.Equal(600 + wider, GameObject.Find("labPlot").GetComponent<UILabel>().lineWidth);
		Assert.Equal(1024 + wider, GameObject.Find("sprBackground").transform.localScale.x);
		Assert.Null(GameObject.Find("FitToResolution").GetComponent<FitToResolution>());
	}
}
