using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Life : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The text is rebuilt every frame from Score.lifeN, so 3 lives shows "Life 3".
		guiText.text = RuntimeServices.op_Addition("Life ", Score.lifeN.ToString());
	}

	public virtual void Main()
	{
	}
}
