using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System.IO;

public class SpriteSheet : MonoBehaviour
{

    public Texture2D TargetImage;
    public Sprite testSprite;
    public List<SheetData> Sheet_Data = new List<SheetData>();
    public TextAsset SpriteSheet_Text;
    public string Sheet_Json;
    public int Value1, Value2, Value3, Value4;



    void Start()
    {


        Sheet_Json = SpriteSheet_Text.text;
        print(Sheet_Json);
        test();
    }

    private void test()
    {
        // LitJson expects the JSON root to be an array of frame entries.
        Sheet_Data = JsonMapper.ToObject<List<SheetData>>(Sheet_Json);

    }

    void Update()
    {


        // A new sprite is built every frame from the Value fields, so a rect can be adjusted live
        // in the Inspector; the last frame's is destroyed. The rect must lie inside TargetImage.
        Destroy(testSprite);
        testSprite = Sprite.Create(TargetImage, new Rect(Value1, Value2, Value3, Value4), new Vector2(0, 0));
        this.gameObject.GetComponent<SpriteRenderer>().sprite = testSprite;
    }
}
