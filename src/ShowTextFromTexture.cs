using UnityEngine;

public class ShowTextFromTexture : MonoBehaviour
{
    // The shown number, kept as text: there is no renderer to draw its digits.
    public string text;

    public void changeNumber(int number)
    {
        text = number.ToString();
    }
}
