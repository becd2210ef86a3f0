/*
 * Shows the remaining life count from Score.lifeN in this object's GUIText every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Life : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		guiText.text = "Life " + Score.lifeN;
	}

	public virtual void Main()
	{
	}
}
