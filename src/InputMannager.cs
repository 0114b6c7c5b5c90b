/*
 * Reads the raw Horizontal and Vertical axes into one Movement, maps a Movement to a unit Vector2,
 * and gives the sign of the turn from one Movement to another. One instance is shared through
 * Singleton's Instance property.
 */
using UnityEngine;

public class InputMannager : Singleton<InputMannager>
{
    public Movement GetCurrentInput()
    {
        // Horizontal wins when both axes are held.
        float h = Input.GetAxisRaw("Horizontal");
        float v = Input.GetAxisRaw("Vertical");
        if (h != 0)
        {
            return h > 0 ? Movement.RIGHT : Movement.LEFT;
        }
        if (v != 0)
        {
            return v > 0 ? Movement.UP : Movement.DOWN;
        }
        return Movement.NONE;
    }

    public Vector2 TransMoveToVetor2(Movement movement)
    {
        switch (movement)
        {
            case Movement.LEFT: return Vector2.left;
            case Movement.RIGHT: return Vector2.right;
            case Movement.UP: return Vector2.up;
            case Movement.DOWN: return Vector2.down;
            // NONE, and any value not listed, maps to the zero vector.
            default: return Vector2.zero;
        }
    }

    /// <summary>
    /// Equal, opposite or NONE moves give a zero cross product, which Mathf.Sign turns into 1. UP
    /// then RIGHT gives 0*0 - 1*1 = -1.
    /// </summary>
    public float GetMoveSign(Movement current, Movement last)
    {
        // 1 when last turns to current counter-clockwise, e.g. RIGHT to UP.
        return Mathf.Sign(Vector3.Cross(TransMoveToVetor2(last), TransMoveToVetor2(current)).z);
    }
}
