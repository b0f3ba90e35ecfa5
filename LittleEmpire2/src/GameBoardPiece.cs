using UnityEngine;

/// <summary>
/// One cell of the battle formation board: it is named by its column and row, and shows in its
/// colour while free and in the occupied colour while a soldier stands on it.
/// </summary>
public class GameBoardPiece : MonoBehaviour
{
    public Color occupiedColor = Color.green;
    public Color blockedColor = Color.red;

    private Color normalColor = Color.white;

    public bool IsOccupied { get; private set; }

    public void Initiate(string pieceName, string layerName, Color color)
    {
        gameObject.name = pieceName;
        gameObject.layer = LayerMask.NameToLayer(layerName);
        normalColor = color;
        SetColor(color);
    }

    public void PutSoldierOn()
    {
        IsOccupied = true;
        SetColor(occupiedColor);
    }

    public void BackToNormal()
    {
        IsOccupied = false;
        SetColor(normalColor);
    }

    /// <summary>
    /// A dragged soldier covers this cell but doesn't fit on the board there: red.
    /// </summary>
    public void NotEnoughGrid()
    {
        SetColor(blockedColor);
    }

    /// <summary>
    /// A dragged soldier covers this cell: red where a soldier stands, else the occupied colour.
    /// </summary>
    public void InputEnter(bool occupied)
    {
        SetColor(occupied ? blockedColor : occupiedColor);
    }

    private void SetColor(Color color)
    {
        Renderer pieceRenderer = GetComponent<Renderer>();
        if (pieceRenderer != null) pieceRenderer.material.color = color;
    }
}
