using UnityEngine;

/// <summary>
/// One cell of the battle formation board: it is named by its column and row, and shows in its
/// colour while free and in the occupied colour while a soldier stands on it.
/// </summary>
public class GameBoardPiece : MonoBehaviour
{
    public Color occupiedColor = Color.green;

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

    private void SetColor(Color color)
    {
        Renderer pieceRenderer = GetComponent<Renderer>();
        if (pieceRenderer != null) pieceRenderer.material.color = color;
    }
}
