/*
 * Groups the labels and sprites of one member row, covering index, level, name, honor, score,
 * defense, state and rank marks, and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataABmemberItem : MonoBehaviour
{
    public UILabel Index;
    
    public UILabel Level;
    
    public UILabel Name;
    
    public UILabel Honor;
    
    public UILabel Score;
    
    public UILabel Defense;
    
    public UISprite StateIcon;
    
    public UISprite NoFirst;
    
    public UISprite NoSec;
    
    public UISprite Back;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
