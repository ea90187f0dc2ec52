/*
 * Runs a four-tab inventory panel in which each tab handler tints its own button yellow and the
 * other three with btnColor, shows only its matching content object, and rewrites the shared desc
 * label. The fourth tab builds its text through UpdateDescPet, which reads the saved pet index
 * through GameManager, so that method can also refresh the label on its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour {

	public Color btnColor;
	public Button tabNavi1;
	public Button tabNavi2;
	public Button tabNavi3;
	public Button tabNavi4;
	public GameObject TabContent1;
	public GameObject TabContent2;
	public GameObject TabContent3;
	public GameObject TabContent4;
	public Text desc;

	/// <summary>
	/// Destroys the whole object this component sits on, not just the panel contents.
	/// </summary>
	public void OnClickClose(){
		Destroy(this.gameObject);
	}
	public void OnClickTab1(){

		// Every tab handler repeats this highlight-and-reset pattern, so adding a tab means
		// updating all four handlers.
		tabNavi1.GetComponent<Image>().color = Color.yellow;
		tabNavi2.GetComponent<Image>().color = btnColor;
		tabNavi3.GetComponent<Image>().color = btnColor;
		tabNavi4.GetComponent<Image>().color = btnColor;
		
		TabContent1.SetActive(true);
		TabContent2.SetActive(false);
		TabContent3.SetActive(false);
		TabContent4.SetActive(false);
		desc.text = "보물거지가 떨구는 황금깡통을 통해서 획득합니다.\n무료로 알바의 레벨을 업그레이드 가능합니다.\n고용하지 않은 알바의 쿠폰은 적용할 수 없습니다.";
	}

	public void OnClickTab2(){
		tabNavi1.GetComponent<Image>().color = btnColor;
		tabNavi2.GetComponent<Image>().color = Color.yellow;
		tabNavi3.GetComponent<Image>().color = btnColor;
		tabNavi4.GetComponent<Image>().color = btnColor;

		TabContent1.SetActive(false);
		TabContent2.SetActive(true);
		TabContent3.SetActive(false);
		TabContent4.SetActive(false);
		desc.text = "기본 옷과 보물거지를 통해 획득하게 되는 옷들을 확인하고 적용합니다.";
	}

	public void OnClickTab3(){
		tabNavi1.GetComponent<Image>().color = btnColor;
		tabNavi2.GetComponent<Image>().color = btnColor;
		tabNavi3.GetComponent<Image>().color = Color.yellow;
		tabNavi4.GetComponent<Image>().color = btnColor;

		TabContent1.SetActive(false);
		TabContent2.SetActive(false);
		TabContent3.SetActive(true);
		TabContent4.SetActive(false);
		desc.text = "기본 배경과 보물거지를 통해 획득하게 되는 배경들을 확인하고 적용합니다.";
	}
	public void OnClickTab4(){
		tabNavi1.GetComponent<Image>().color = btnColor;
		tabNavi2.GetComponent<Image>().color = btnColor;
		tabNavi3.GetComponent<Image>().color = btnColor;
		tabNavi4.GetComponent<Image>().color = Color.yellow;
		
		TabContent1.SetActive(false);
		TabContent2.SetActive(false);
		TabContent3.SetActive(false);
		TabContent4.SetActive(true);

		UpdateDescPet();
	}

	public void UpdateDescPet(){
		// Assigning rather than appending resets any earlier text, so repeated calls don't pile
		// up.
		desc.text = "보물거지가 떨구는 황금깡통을 통해서 획득합니다.\n선택된 펫 : ";
		// A negative saved index takes the else branch without calling the Config lookups.
		if(GameManager.Instance.save.pet >= 0){
			string itemName = Config.GetItemName(2, GameManager.Instance.save.pet);
			string itemDesc = Config.GetPetDesc(GameManager.Instance.save.pet);
		
			desc.text += itemName + " (" + itemDesc + ")";
		}
		else{
			desc.text += "펫이 선택되지 않았습니다.";
		}
	}
}
