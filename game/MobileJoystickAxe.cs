/*
 * Turns touches inside its box collider into a stick position. The collider size and the object's
 * scale give the box's world extent. Each touch maps to an offset from the box centre from -0.5 to
 * 0.5, and Update eases the knob toward that offset. GetCurrent reports the same offset shifted to
 * the 0 to 1 range.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
[Serializable]
public class MobileJoystickAxe : MonoBehaviour
{
	public Transform knob;
	private Vector3 current;
	private Vector2 axeLength;
	private Vector2 halfSize;
	private BoxCollider2D box;
	private Vector2 boxMin;
	private Vector2 boxMax;

	/// <summary>
	/// Bounds are computed after waiting one frame, so they use the object's position from the next
	/// frame.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		box = GetComponent("BoxCollider2D") as BoxCollider2D;
		axeLength = new Vector2(box.size.x * transform.localScale.x, box.size.y * transform.localScale.y);
		halfSize = axeLength / 2;
		yield return null;
		boxMin = new Vector2(transform.position.x - halfSize.x, transform.position.y - halfSize.y);
		boxMax = new Vector2(transform.position.x + halfSize.x, transform.position.y + halfSize.y);
		SetPercentage();
	}

	public virtual void SetPercentage()
	{
		// The two halves cancel, so the knob starts at its local origin.
		Vector2 final = new Vector2(axeLength.x * -1 / 2.0f + axeLength.x * 0.5f, axeLength.y * -1 / 2.0f + axeLength.y * 0.5f);
		knob.localPosition = new Vector3(final.x, final.y, 0);
	}

	public virtual void Update()
	{
		// A factor of deltaTime × 20 moves the knob a fraction of the remaining distance each
		// frame.
		knob.localPosition = Vector3.Lerp(knob.localPosition, current, Time.deltaTime * 20);
	}

	public virtual Vector2 GetCurrent()
	{
		return new Vector2(current.x + 0.5f, current.y + 0.5f);
	}

	public virtual void MoveAxe(Vector2 point)
	{
		// Bounds are recomputed on every move, so the stick follows its object if it moves.
		boxMin = new Vector2(transform.position.x - halfSize.x, transform.position.y - halfSize.y);
		boxMax = new Vector2(transform.position.x + halfSize.x, transform.position.y + halfSize.y);
		// A touch at the lower-left corner gives loc (0,0) and an offset of (-0.5,-0.5); a touch
		// at the centre gives (0,0). Touches outside the box are not clamped.
		Vector2 loc = new Vector2((point.x - boxMin.x) / axeLength.x, (point.y - boxMin.y) / axeLength.y);
		Vector2 cur = new Vector2(loc.x - 0.5f, loc.y - 0.5f);
		current = cur;
	}

	public virtual void OnTouchStay(Vector2 point)
	{
		MoveAxe(point);
	}

	public virtual void OnTouchDown(Vector2 point)
	{
		MoveAxe(point);
	}
}
