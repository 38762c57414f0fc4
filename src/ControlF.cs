/*
 * Tracks left-button pointer input across frames in static fields, using (-1,-1) to mean no event.
 * MouseMoveEvent stores Event.current in gMouseEvent, which MouseDownEvent and MouseUpEvent then
 * read, so it should be called first each frame. CheckMouseMoveEvent turns a press into a drag
 * once the pointer strays from its start point, and a drag suppresses the position of the
 * following release so it is not taken as a tap. isMouseMove computes touch scrolling with
 * decaying momentum.
 */
using UnityEngine;

public class ControlF : MonoBehaviour
{

	public static Vector2 gMouseMoveStart = new Vector2(-1, -1);

	public static Vector2 gMouseMovePos = new Vector2(-1, -1);

	public static Vector2 gMouseDownPos = new Vector2(-1, -1);

	public static Vector2 gMouseUpPos = new Vector2(-1, -1);

	public static bool gMouseMoveEvent;

	public static bool gMouseUpEvent;

	public static bool gMouseScolling;

	public static int gMouseScollingY;

	public static int gMouseScollingInterval;

	public static Event gMouseEvent;

	public static bool gMouseMove = true;

	/// <summary>
	/// Momentum state for isMouseMove: gMouseMovePrev is the amount still left, gMouseMovePrevTemp
	/// is the starting amount that sets the decay rate, and gMouseMovePrevUpDown is the direction,
	/// 1 for positive and 2 otherwise.
	/// </summary>
	public static float gMouseMovePrev;

	public static float gMouseMovePrevTemp;

	public static int gMouseMovePrevUpDown = 1;

	public static Vector2 MouseDownEvent()
	{
		gMouseDownPos = new Vector2(-1, -1);
		if (Input.GetMouseButton(0))
		{
			// Holding the button re-arms MouseUpEvent for the next release.
			gMouseUpEvent = false;
			// A press is reported only while no drag is in progress and an event has already been
			// captured.
			if ((gMouseMoveEvent == false) && gMouseEvent != null)
			{
				gMouseDownPos.x = gMouseEvent.mousePosition.x;
				gMouseDownPos.y = gMouseEvent.mousePosition.y;
			}
		}
		return gMouseDownPos;
	}

	public static Vector2 MouseUpEvent()
	{
		gMouseUpPos = new Vector2(-1, -1);
		// gMouseUpEvent ensures that only one release is reported per press.
		if (Input.GetMouseButtonUp(0) && gMouseUpEvent == false)
		{
			gMouseUpEvent = true;
			// A release that ends a drag clears the drag flag and reports no position.
			if (gMouseMoveEvent)
			{
				gMouseMoveEvent = false;
			}
			else
			{
				if (gMouseEvent != null)
				{
					gMouseUpPos.x = gMouseEvent.mousePosition.x;
					gMouseUpPos.y = gMouseEvent.mousePosition.y;
				}
				gMouseMoveStart = new Vector2(-1, -1);
			}
		}
		return gMouseUpPos;
	}

	public static Vector2 MouseMoveEvent()
	{
		gMouseMovePos = new Vector2(-1, -1);
		if (Input.GetMouseButton(0))
		{
			gMouseEvent = Event.current;
			gMouseMovePos.x = gMouseEvent.mousePosition.x;
			gMouseMovePos.y = gMouseEvent.mousePosition.y;
			gMouseMoveEvent = CheckMouseMoveEvent(gMouseMoveEvent, (int)gMouseMovePos.x, (int)gMouseMovePos.y);
		}
		if (gMouseScolling)
		{
			gMouseScolling = false;
		}
		return gMouseMovePos;
	}

	public static bool isMouseUp(Rect lRect, float lMX, float lMY)
	{
		bool tBool = default(bool);
		tBool = false;
		// Strict comparisons exclude the rect's edges, so the (-1,-1) sentinel misses any rect
		// whose xMin is at least -1.
		if (lMX > lRect.xMin && lMX < lRect.xMax && lMY > lRect.yMin && lMY < lRect.yMax)
		{
			tBool = true;
		}
		return tBool;
	}

	public static bool isMouseDown(Rect lRect, float lMX, float lMY)
	{
		bool tBool = default(bool);
		tBool = false;
		if (lMX > lRect.xMin && lMX < lRect.xMax && lMY > lRect.yMin && lMY < lRect.yMax)
		{
			tBool = true;
		}
		return tBool;
	}

	public static float isMouseMove(Rect lRect, float lMX, float lMY)
	{
		return isMouseMove(lRect, lMX, lMY, 0);
	}

	public static float isMouseMove(Rect lRect, float lMX, float lMY, float lSpeed)
	{
		float tMove = 0;
		bool tTouchM = false;
		Touch tTouch = default(Touch);
		// Unlike isMouseUp, this test counts the edges as inside.
		if (lMX >= lRect.x && lMX <= lRect.x + lRect.width && lMY >= lRect.y && lMY <= lRect.y + lRect.height)
		{
			if (Input.touches.Length >= 1)
			{
				tTouch = Input.touches[0];
				tTouchM = true;
				// An active touch cancels any leftover momentum before new movement is measured.
				if (tTouch.phase != TouchPhase.Ended && tTouch.phase != TouchPhase.Canceled)
				{
					gMouseMovePrevTemp = 0;
					gMouseMovePrev = 0;
				}
			}
			// A default Touch is not in the Moved phase, so without a touch this branch is
			// skipped.
			if (tTouch.phase == TouchPhase.Moved)
			{
				tMove = tTouch.deltaPosition.y;
				tMove *= 2;
				if (tTouchM)
				{
					gMouseMovePrevTemp = tMove;
					gMouseMovePrev = tMove;
					if (gMouseMovePrev > 0)
					{
						gMouseMovePrevUpDown = 1;
					}
					else
					{
						gMouseMovePrevUpDown = 2;
					}
				}
			}
		}
		// With no touch and momentum left, each call removes a slice proportional to elapsed time.
		// With a starting momentum of 10 and gTimeElapsed of 16, the slice is 0.2, momentum drops
		// to 9.8, and the call returns 4. Clamping stops momentum at zero instead of letting it
		// cross sign.
		if ((lMX >= lRect.x && lMX <= lRect.x + lRect.width) && (lMY >= lRect.y && lMY <= lRect.y + lRect.height) && tTouchM == false && tMove == 0 && gMouseMovePrev != 0)
		{
			tMove = gMouseMovePrevTemp * (PubF.gTimeElapsed / 800);
			gMouseMovePrev -= tMove;
			if (gMouseMovePrevUpDown == 1)
			{
				if (gMouseMovePrev < 0)
				{
					gMouseMovePrev = 0;
				}
			}
			else
			{
				if (gMouseMovePrevUpDown == 2)
				{
					if (gMouseMovePrev > 0)
					{
						gMouseMovePrev = 0;
					}
				}
			}
			tMove = tMove * 20;
		}
		return tMove;
	}

	public static bool CheckMouseMoveEvent(bool lMouseMoveEvent, int lMX, int lMY)
	{
		bool tMouseMoveEvent = lMouseMoveEvent;
		if (lMouseMoveEvent == false)
		{
			// The first call after a reset only records the start point.
			if (gMouseMoveStart.x == -1 && gMouseMoveStart.y == -1)
			{
				gMouseMoveStart.x = lMX;
				gMouseMoveStart.y = lMY;
			}
			else
			{
				// The drag threshold is 10, passed through PubF.ALeft and PubF.ATop, in each
				// direction. Crossing it clears the start point and marks a drag.
				if ((lMX < gMouseMoveStart.x - PubF.ALeft(10)) || lMX > gMouseMoveStart.x + PubF.ALeft(10) || lMY < gMouseMoveStart.y - PubF.ATop(10) || lMY > gMouseMoveStart.y + PubF.ATop(10))
				{
					gMouseMoveStart = new Vector2(-1, -1);
					tMouseMoveEvent = true;
				}
			}
		}
		return tMouseMoveEvent;
	}

	public virtual void Main()
	{
	}

}
