/*
 * Turns Unity touch input into static per-frame state that the rest of the game reads. Main.Update
 * calls _Update before any phase logic, so Began, Ended, pos and Delta_pos describe the current
 * frame. One finger yields tap and drag data, while two or more yield pinch distance instead. Cast
 * and isTouched hit-test the last touch point held in Origin, and Cam must be set before _Update
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;


public class IO {

    public static Camera Cam;
    public static bool  Touched;
    public static bool  Began;
    public static bool  Ended;
    public static bool  MultiTouched;
    public static bool  isHit;
    public static Vector3 Origin;
    public static Vector3 pos;
    public static Vector3 Start_pos;
    public static Vector3 Delta_pos;
    public static float Distance;
    public static float Distance_Delta;
    public static RaycastHit2D Hit;
    public static string ColName;

    public static void _Update() {

        if (Input.touchCount > 1)
        {
            Touched = false;
            Began = false;
            Ended = false;
            MultiTouched = true;

            // Distance_Delta is the change in finger separation in screen pixels: 200 last frame
            // and 230 now gives 30. It is skipped while Distance is 0 or on the frame the second
            // finger lands, so the first pinch frame counts no jump.
            if (Distance > 0 && Input.GetTouch(1).phase != TouchPhase.Began) Distance_Delta = (Input.GetTouch(0).position - Input.GetTouch(1).position).magnitude - Distance;
            Distance = (Input.GetTouch(0).position - Input.GetTouch(1).position).magnitude;
        }
        else
        {
            // When fingers lift back to one, Origin moves to the remaining finger so the next
            // Delta_pos measures from there.
            if (MultiTouched && Input.touchCount > 0)
            {
                Origin = Input.GetTouch(0).position;
            }

            MultiTouched = false;
            Distance_Delta = 0;

            if (Input.touchCount > 0)
    		{
                Touched = true;

                if (Input.GetTouch(0).phase == TouchPhase.Began) {
                    Began = true;
                    Delta_pos = Vector3.zero;
                    Start_pos = Cam.ScreenToWorldPoint(Input.GetTouch(0).position);
                    Distance = 0;
                }
                else
                {
                    Began = false;
                    // Origin still holds last frame's screen position, so Delta_pos is this
                    // frame's movement in world units and Distance sums the drag path: moves of
                    // 0.3 then 0.4 give 0.7.
                    Delta_pos = Cam.ScreenToWorldPoint(Input.GetTouch(0).position) - Cam.ScreenToWorldPoint(Origin);
                    Distance += Delta_pos.magnitude;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                    Ended = true;
                }
                else
                    Ended = false;

            	// Updated only after Delta_pos is computed, which keeps that subtraction one frame
            	// apart.
            	Origin = Input.GetTouch(0).position;
    		    pos = Cam.ScreenToWorldPoint(Input.GetTouch(0).position);
    		}
    		else
    		{
                Touched = false;
                Began = false;
                Ended = false;

    		}

    	}
    }

    public static void Cast(Camera _Cam, LayerMask _Layer) {
        Cast_Core(_Cam, _Layer);
    }

    public static void Cast(Camera _Cam) {
        Cast_Core(_Cam, _Cam.gameObject.layer);
    }

    public static void Cast() {
        Cast_Core(Cam, Cam.gameObject.layer);
    }

        

	public static void Cast_Core(Camera _Cam, LayerMask _Layer) {
    	if (Touched)
    	{
    		// A zero direction makes this a point test at the touch position. The layer value is
    		// shifted into a bit, so _Layer must carry a layer index, as gameObject.layer does,
    		// not a ready-made mask.
    		Hit = Physics2D.Raycast(_Cam.ScreenToWorldPoint(Origin), Vector2.zero,10f, (1 << _Layer.value));
    		if (Hit.collider == null)
    		{
    			isHit = false;
    			ColName = string.Empty;
    		}

    		else
    		{
    			isHit = true;
    			ColName = Hit.collider.name;
    		}
    	}
    	else
    	{
    		isHit = false;
    		ColName = string.Empty;

    	}
    }


    public static bool isTouched(Camera _cam, SpriteRenderer SR) {
        return isTouched_Core(_cam, SR);
    }

    public static bool isTouched(SpriteRenderer SR)
    {
        return isTouched_Core(Cam, SR);
    }

    public static bool isTouched_Core(Camera _cam, SpriteRenderer SR) {
        Vector3 targetPos = _cam.ScreenToWorldPoint(Origin);

        if (SR.drawMode == SpriteDrawMode.Sliced)
        {
            if (Mathf.Abs(targetPos.x - SR.transform.position.x) > SR.size.x * 0.5f || Mathf.Abs(targetPos.y - SR.transform.position.y) > SR.size.y * 0.5f) { return false; }
        }
        else
        {
            // The box is centered on the transform position and sized from the sprite's pixel
            // rect: 200 px at 100 pixels per unit gives a half-width of 1.
            if (Mathf.Abs(targetPos.x - SR.transform.position.x) > SR.sprite.rect.width / SR.sprite.pixelsPerUnit * 0.5f || Mathf.Abs(targetPos.y - SR.transform.position.y) > SR.sprite.rect.height / SR.sprite.pixelsPerUnit * 0.5f) { return false; }
        }
        return true;
    }

}
