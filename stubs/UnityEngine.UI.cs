// Stand-in for Unity's UI package (UnityEngine.UI): the three components the scripts use, holding
// what a player would see.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

// Stand-in for Unity's ads package: mainmenu.cs imports it and calls nothing from it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
