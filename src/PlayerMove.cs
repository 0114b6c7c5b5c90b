/*
 * Moves the object on a circle of radius around center and keeps its up axis pointing outward.
 * Each frame, Update snaps the position to the direction of the current input from InputMannager
 * and then turns the object to face away from center. Other routines map a mouse angle or a
 * horizontal axis to a point on the circle, or animate a turn over moveTime seconds as coroutines.
 * The angle-based routines share currentAngle, in radians. Start has to run first so that the
 * position and the fields that track it begin at angle 0, on the RIGHT side.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMove : Singleton<PlayerMove>
{
    public Vector3 center = Vector3.zero;
    public float radius = 4;


    /// <summary>
    /// Reference direction for GetCurrentAngle, set to (radius, 0) in Start; only its direction
    /// matters.
    /// </summary>
    private Vector2 baseVector2;
    /// <summary>
    /// Angle on the circle in radians, 0 along +x; FollowButton, FixedFollowButton and moveAngle
    /// read it and advance it.
    /// </summary>
    private float currentAngle;
    float h, v;
    public float moveTime = 1;
    /// <summary>
    /// Radians per second; FixedFollowButton recomputes it for each turn.
    /// </summary>
    private float moveSpeed = 1;
    public float moveRatio = 1;


    float _timer = 0;
    private bool canGetInput = true;


    /// <summary>
    /// Side the turning coroutine last finished on; a new turn starts only when the input names a
    /// different side.
    /// </summary>
    Movement lastMovement;
    /// <summary>
    /// Direction FixFollowAxies last snapped the object to; ResetPosition acts only while it is
    /// zero.
    /// </summary>
    private Vector2 currentVector;
    private void Start()
    {
        baseVector2 = new Vector2(radius, 0);
        transform.position = new Vector2(radius, 0);
        currentAngle = 0;

        lastMovement = Movement.RIGHT;
        currentVector = Vector2.right;
    }

    void Update()
    {
        // Snapping runs before LookTowardCenter so the orientation uses this frame's position.
        FixFollowAxies();
        LookTowardCenter();
    }

    Vector3 MousePosition()
    {
        // z is zeroed so the mouse point lies in the circle's plane.
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;
        return mousePos;
    }

    float GetCurrentAngle()
    {
        Vector2 targetVector2 = MousePosition() - center;
        // Vector3.Angle gives 0..180 degrees with no sign, and multiplying by the sign of y widens
        // this to -180..180. For example, a mouse point at (0,-3) from center gives -90.
        // Mathf.Sign(0) is 1, so points on the axis count as positive.
        float degree = Vector3.Angle(baseVector2, targetVector2) * Mathf.Sign(targetVector2.y);
        return degree;
    }

    float AngleBetweenTwoPoints(Vector3 a, Vector3 b)
    {
        // Degrees of the direction from b to a, from Atan2, in the range -180..180; for example
        // a=(0,1) and b=(0,0) give 90.
        return Mathf.Atan2(a.y - b.y, a.x - b.x) * 180 / Mathf.PI;
    }

    void FollowMouse()
    {
        // Degrees are converted to radians, which getPosFromAngle expects.
        float angle = GetCurrentAngle() / 180 * Mathf.PI;
        transform.position = getPosFromAngle(angle);
    }

    Vector3 getPosFromAngle(float angle)
    {
        // For example, angle π/2 with center at the origin and radius 4 gives (0, 4).
        float x = center.x + radius * Mathf.Cos(angle);
        float y = center.y + radius * Mathf.Sin(angle);
        return new Vector3(x, y, 0);
    }

    void FollowButton()
    {
        h = Input.GetAxisRaw("Horizontal");
        // Positive axis input lowers the angle and moves the object clockwise; scaling by
        // Time.deltaTime keeps the speed independent of frame rate.
        float angle = currentAngle - (h * moveSpeed * Time.deltaTime);
        transform.position = getPosFromAngle(angle);
        currentAngle = angle;

    }

    IEnumerator FixedFollowButton()
    {
        while (true)
        {
            Movement currentInput = InputMannager.Instance.GetCurrentInput();
            Debug.Log(currentInput);
            if (currentInput != Movement.NONE && lastMovement != currentInput)
            {
                // Computed from the old and new side before lastMovement is replaced.
                float sign = InputMannager.Instance.GetMoveSign(currentInput, lastMovement);
                Vector2 vectorLast = InputMannager.Instance.TransMoveToVetor2(lastMovement);
                Vector2 vectorCur = InputMannager.Instance.TransMoveToVetor2(currentInput);
                // Unsigned, 0..180 degrees, so the direction comes only from sign. For example,
                // RIGHT to UP gives 90, so with moveTime 1 the speed is about 1.571.
                float gapAngle = Vector2.Angle(vectorLast, vectorCur);

                // Radians per second, as currentAngle is in radians, so the whole gap is covered in
                // moveTime seconds.
                moveSpeed = gapAngle / 180 * Mathf.PI / moveTime;
                _timer = 0;
                canGetInput = false;
                while (_timer < moveTime)
                {

                    // sign is 1 for a counter-clockwise turn, which raises the angle.
                    float angle = currentAngle + (sign * moveSpeed * Time.deltaTime);
                    transform.position = getPosFromAngle(angle);
                    currentAngle = angle;
                    _timer += Time.deltaTime;

                    yield return null;
                }

                canGetInput = true;
                // The next turn is measured from the side just reached.
                lastMovement = currentInput;
            }
            else
            {
                // No new side was given, so the loop waits a frame and polls again.
                yield return null;
            }
        }
    }


    void FixFollowAxies()
    {
        Movement curInput = InputMannager.Instance.GetCurrentInput();
        if (curInput != Movement.NONE)
        {

            Vector2 targetVector2 = InputMannager.Instance.TransMoveToVetor2(curInput);
            float gapAngle = Vector2.Angle(currentVector, targetVector2);
            Vector3 cross = Vector3.Cross(targetVector2, currentVector);
            if (cross.z > 0)
            {
                gapAngle = -gapAngle;
            }
            // The direction vector is scaled by radius, which replaces any progress on the angle;
            // for example UP with radius 4 gives (0,4) if the vector has unit length.
            transform.position = radius * targetVector2;
            currentVector = targetVector2;
        }
    }

    /// <summary>
    /// Turns by moveSpeed radians per second for moveTime seconds; only the sign of gap is used, so
    /// its size does not change the distance covered.
    /// </summary>
    IEnumerator moveAngle(float gap)
    {
        canGetInput = false;
        _timer = 0;
        Debug.Log("gap" + gap + "speed:" + moveSpeed);
        while (_timer <= moveTime)
        {
            float angle = currentAngle + Mathf.Sign(gap) * moveSpeed * Time.deltaTime;
            Debug.Log("timer" + _timer + "moveTime" + moveTime);
            transform.position = getPosFromAngle(angle);
            currentAngle = angle;
            _timer += Time.deltaTime;

            yield return null;
        }
        _timer = 0;
        canGetInput = true;
    }

    void LookTowardCenter()
    {
        // up = position - center, so the local up axis points away from center; for example, at
        // (4,0) around the origin, up is +x.
        transform.up = -center + transform.position;
    }

    public void ResetPosition()
    {
        if (currentVector == Vector2.zero)
        {
            transform.position = Vector2.up;
            this.currentVector = Vector2.up;
        }
    }
        
}
