/*
 * Sets each listed material's named texture offset to the entry at the given index of that entry's
 * own offset array.
 */
using UnityEngine;

public class MateGetOffset : MonoBehaviour
{
    public GameMat[] GameMat;

    public void SetEffect(int index)
    {
        if (this.GameMat != null)
        {
            for (int i = 0; i < this.GameMat.Length; i++)
            {
                this.GameMat[i].mat.SetTextureOffset(this.GameMat[i].ShaderName, this.GameMat[i].offset[index]);
            }
        }
    }
}
