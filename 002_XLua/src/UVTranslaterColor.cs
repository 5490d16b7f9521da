/*
 * Fits a private copy of the mesh's UVs onto one cell of a _tileX by _tileY sprite-sheet grid,
 * once, and fills its vertex colors with _vertexColor. Awake works out the cell bounds and the
 * mesh UV bounds, remaps every UV linearly between them and assigns the result.
 */
using UnityEngine;
public class UVTranslaterColor : MonoBehaviour
{
    public int _tileX = 1;
    public int _tileY = 1;
    public int _skipFrame;
    public Color _vertexColor = Color.white;

    private MeshFilter _meshFiler;
    private Mesh _mesh;
    private Vector2[] _meshUVs;
    private Vector2 _meshLeftBottom;
    private Vector2 _meshRightTop;
    private Vector2 _textureLeftBottom;
    private Vector2 _textureRightTop;
    private Vector2[] _newMeshUVs;
    private Color[] _colors;

    void Awake()
    {
        _meshFiler = GetComponent<MeshFilter>();
        var sharedMesh = _meshFiler.sharedMesh;
        // The copy is edited so the shared asset keeps its UVs and colors; OnDestroy destroys the
        // copy.
        _mesh = Instantiate(sharedMesh);
        _meshFiler.sharedMesh = _mesh;
        _meshUVs = _mesh.uv;

        var length = _meshUVs.Length;
        _colors = new Color[length];
        for (var i = 0; i < length; i++)
        {
            _colors[i] = _vertexColor;
        }
        _mesh.colors = _colors;

        _newMeshUVs = new Vector2[length];
        SetupTextureBorder();
        // Both borders must be set before the remap, because it reads all four border fields.
        SetupMeshBorder(_meshUVs);

        AlignMeshToTextureBorder(_meshUVs);
        // _meshUVs holds the remapped values here, because the remap writes into the array it is
        // passed.
        _mesh.uv = _meshUVs;
    }

    private void OnDestroy()
    {
        Destroy(_mesh);
    }

    private void AlignMeshToTextureBorder(Vector2[] meshUVs)
    {
        for (int i = 0, iMax = meshUVs.Length; i < iMax; i++)
        {
            var originUV = meshUVs[i];
            // Each UV becomes a fraction of the mesh span and then a point in the cell: with mesh
            // 0 to 1 and cell 0.5 to 0.75, a UV of 0.2 becomes 0.55.
            var meshUOffset = (originUV.x - _meshLeftBottom.x) / (_meshRightTop.x - _meshLeftBottom.x);
            var meshVOffset = (originUV.y - _meshLeftBottom.y) / (_meshRightTop.y - _meshLeftBottom.y);
            var newU = _textureLeftBottom.x + meshUOffset * (_textureRightTop.x - _textureLeftBottom.x);
            var newV = _textureLeftBottom.y + meshVOffset * (_textureRightTop.y - _textureLeftBottom.y);
            meshUVs[i] = new Vector2(newU, newV);
        }
    }

    private void SetupMeshBorder(Vector2[] uvs)
    {
        var minU = float.MaxValue;
        var minV = float.MaxValue;
        var maxU = float.MinValue;
        var maxV = float.MinValue;

        foreach (var uv in uvs)
        {
            if (uv.x < minU)
                minU = uv.x;
            if (uv.x > maxU)
                maxU = uv.x;

            if (uv.y < minV)
                minV = uv.y;
            if (uv.y > maxV)
                maxV = uv.y;
        }

        _meshLeftBottom = new Vector2(minU, minV);
        _meshRightTop = new Vector2(maxU, maxV);
    }

    private void SetupTextureBorder()
    {
        float tileSizeX = 1f / _tileX;
        float tileSizeY = 1f / _tileY;

        int row = _skipFrame / _tileX;
        // Cells are numbered from the top left along each row: _tileX 2, _tileY 2 and _skipFrame 3
        // give row 1, u from 0.5 to 1 and v from 0 to 0.5.
        float leftU = (_skipFrame - row * _tileX) * tileSizeX;
        float bottomV = 1f - tileSizeY - row * tileSizeY;
        float rightU = leftU + tileSizeX;
        float topV = bottomV + tileSizeY;

        _textureLeftBottom = new Vector2(leftU, bottomV);
        _textureRightTop = new Vector2(rightU, topV);
    }
}
