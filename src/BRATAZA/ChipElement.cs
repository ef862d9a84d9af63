/*
 * Serializable group of UI references for one chip entry: badge objects, two buttons, count texts
 * and effect objects, assigned together in the Unity inspector.
 */
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using UnityEngine;
using UnityEngine.UI;
using QuickEngine.Common;
using DoozyUI;


namespace BRATAZA
{
	[System.Serializable]
public class ChipElement
{
	public GameObject	badgeBest;
	public GameObject	badgeMost;
	public Button		buttonPurple;
	public Button		buttonYellow;
	public Text			chipCount;
	public Text			saleChipCountBefore;
	public Text			saleChipCountAfter;
	public GameObject[] bottomDiaEffect;
}


}//namespace BRATAZA
