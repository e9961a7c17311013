/*
 * Holds the tutorial's cancel flag and current step; each method simply overwrites one field.
 */
using UnityEngine;

public class TeachControll : MonoBehaviour
{
    public bool canCancel;
    public int step;

    public void changeCancel(bool cancel)
    {
        canCancel = cancel;
    }

    public void resetAllThings(int startStep)
    {
        step = startStep;
    }
}
