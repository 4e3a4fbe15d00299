/*
 * ImageUpdate sets this object's Image fill to the FPSPlayer's hitPoints, which Start finds.
 */
using UnityEngine;
using UnityEngine.UI;

public class UdateImageOnStart : MonoBehaviour
{
	public FPSPlayer player;
	
	void Start()
	{
		player = FindObjectOfType <FPSPlayer>();	
	}
	public void ImageUpdate()
	{
		GetComponent<Image> ().fillAmount = player.hitPoints;
	}
}
