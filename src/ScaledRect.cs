using UnityEngine;

/// <summary>
/// A rectangle in percent of a reference size, turned into pixels on use.
/// </summary>
public class ScaledRect
{
    public float left;
    public float top;
    public float width;
    public float height;
  
    //Create a new ScaledRect with the given percentage values
    public ScaledRect(float left, float top, float width, float height)
    {
        this.left = left;
        this.top = top;
        this.width = width;
        this.height = height;
    }
  
    //Get a regular Rect that gives the ScaledRects current dimensions
    //based on a sample height and width
    public Rect RelativeRect(float offsetLeft, float offsetTop, float totalWidth, float totalHeight)
    {
        // With left 10 and a 1000-pixel width, the left edge is offsetLeft + 100.
        float left = offsetLeft + this.left * totalWidth / 100;
        float top = offsetTop + this.top * totalHeight / 100;
        float width = this.width * totalWidth / 100;
        float height = this.height * totalHeight / 100;
  
        return new Rect(left, top, width, height);
    }
  
    //Override for the RelativeRect function that uses only one Rect
    //containing sample height and width values
    public Rect RelativeRect(Rect relativeRect)
    {
        return RelativeRect(relativeRect.x, relativeRect.y, relativeRect.width, relativeRect.height);
    }
  
    //This allow GUI.Button() and similar controls to accept a ScaledRect
    //instead of a regular Rect by taking the current screen width and height
    //as the sample parameters
    public static implicit operator Rect(ScaledRect scaledRect)
    {
        // Uses the current screen size at each conversion, so OnGUI layouts follow resolution
        // changes.
        return scaledRect.RelativeRect(0, 0, Screen.width, Screen.height);
        
    }
}
