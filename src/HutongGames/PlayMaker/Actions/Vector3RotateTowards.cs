/*
 * PlayMaker action that, on every update while its state is active, turns currentDirection toward
 * targetDirection and stores the result back.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.Vector3)]
	[Tooltip("Rotates a Vector3 direction from Current towards Target.")]
	public class Vector3RotateTowards : FsmStateAction
	{
		[RequiredField]
		public FsmVector3 currentDirection;

		[RequiredField]
		public FsmVector3 targetDirection;

		[Tooltip("Rotation speed in degrees per second")]
		[RequiredField]
		public FsmFloat rotateSpeed;

		[RequiredField]
		[Tooltip("Max Magnitude per second")]
		public FsmFloat maxMagnitude;

		public override void Reset()
		{
			currentDirection = new FsmVector3 { UseVariable = true };
			targetDirection = new FsmVector3 { UseVariable = true };
			rotateSpeed = 360;
			maxMagnitude = 1;
		}

		public override void OnUpdate()
		{
			// Degrees per second become radians this frame: 360 × Deg2Rad × 0.02 ≈ 0.126 rad;
			// maxMagnitude is passed unscaled as the per-call length change limit.
			currentDirection.Value =
				Vector3.RotateTowards(currentDirection.Value, targetDirection.Value, rotateSpeed.Value * Mathf.Deg2Rad * Time.deltaTime, maxMagnitude.Value);
		}
	}
}
