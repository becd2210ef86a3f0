/*
 * Picks the character's animation each frame from static flags set by CR_Drag and ManFire,
 * cross-fading between idle, crouch-idle, shot, jump and angry clips. The checks run in order, so
 * when several flags are set the later clip (angry, then jump, then shot) is the last one
 * requested that frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ManAn : MonoBehaviour
{
	[NonSerialized]
	public static bool DeadAn;

	[NonSerialized]
	public static bool DeadOk;

	/// <summary>
	/// Applied to both the standing and the crouching idle clip.
	/// </summary>
	public float WalkAnimSpeed = 1f;

	public float RunAnimSpeed = 1f;

	public float JumpAnimSpeed = 1f;

	public float JumpBlendSpeed = 1f;

	public float DownAnimSpeed = 0.05f;

	public float DownBlendTime = 0.05f;

	public float IdleBlendTime = 0.05f;

	public float IdleBlendTime2 = 0.05f;

	public float IdleAnimSpeed = 0.05f;

	[NonSerialized]
	public static bool GoalFail;

	public float AngryAnimSpeed = 0.05f;

	public float AngryBlendTime = 0.05f;

	[NonSerialized]
	public static int LeftAn;

	public int speed;

	public GameObject Man;

	static ManAn()
	{
		ManAn.LeftAn = 0;
	}

	/// <summary>
	/// Static fields outlive scene loads, so these flags are cleared here or they would carry over
	/// from the previous level.
	/// </summary>
	public virtual void Start()
	{
		animation.wrapMode = WrapMode.Loop;
		ManAn.DeadAn = false;
		ManAn.DeadOk = false;
		ManAn.GoalFail = false;
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void Update()
	{
		if (CR_Drag.Fire == false)
		{
			if (CR_Drag.DownSit == false)
			{
				animation.CrossFade("idle3", this.IdleBlendTime);
				animation["idle3"].speed = this.WalkAnimSpeed;
			}
			if (CR_Drag.DownSit == true)
			{
				animation.CrossFade("idledown", this.IdleBlendTime2);
				animation["idledown"].speed = this.WalkAnimSpeed;
			}
		}
		// Logs and requests the Shot clip on every frame that isGround stays true.
		if (ManFire.isGround == true)
		{
			print("GO");
			animation.CrossFade("Shot", this.DownBlendTime);
			animation["Shot"].speed = this.DownAnimSpeed;
		}
		// Jump is skipped once the game has failed, leaving the angry clip below as the last
		// request.
		if (ManFire.Jump == true && ManFire.GameFail == false)
		{
			animation.CrossFade("Jump", this.JumpBlendSpeed);
			animation["Jump"].speed = this.JumpAnimSpeed;
		}
		if (ManFire.GameFail == true)
		{
			animation.CrossFade("Ang", this.AngryBlendTime);
			animation["Ang"].speed = this.AngryAnimSpeed;
		}
	}

	public virtual void Main()
	{
	}
}
