using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLuiManager
{
	//
	// Usage: create CLuiElements, and then add them to this object.
	//
	// All methods in this class are static; this is intentional, so that any part of the code
	// can access this code without passing instances around - there should only be one UI
	// (I don't think multiplayer will require multiple UIs).
	//
	
	public static CLinstanceListTemplate<CLuiElement> elements              = new CLinstanceListTemplate<CLuiElement>();
	public static CLuiElement                         activeElement         = null; // Non-null when there is a touch (whose first point is touch start) currently occurring
	
	// Methods
	
	public static bool isElementAdded (CLuiElement e)
	{
		// Linear scan comparing references.
		foreach (CLuiElement curr in elements.list)
			if (curr == e)
				return true;
					    
		return false;
	}
	
	public static void addElement ( CLuiElement element)
	{
		elements.addAtEnd( element);
	}
	
	public static void removeElement (CLuiElement element)
	{
		// Clearing activeElement first stops later move or end events from reaching a removed
		// element.
		if (element == activeElement)
			activeElement = null;
		
		elements.remove( element);
	}
	
	public static void tick ()
	{
		foreach (CLuiElement element in elements.list)
			element.tick();
	}
	
	public static void render(CLcamera camera)
	{
		foreach (CLuiElement element in elements.list)
		{
			if (element.isVisible())
				element.render(camera);
		}
	}
	
	public static bool handleTouchBegan (float x, float y)
	{
		// Touch coordinates arrive in pixels and are divided into GL units before any element sees
		// them.
		float mouseX = x / CLglobals.getScale_pixelsToGL();
		float mouseY = y / CLglobals.getScale_pixelsToGL();
		
		// A stack built from the list pops the last added element first, so elements drawn on top
		// get the touch before those beneath them.
		Stack<CLuiElement> stackOfZOrderElements = new Stack<CLuiElement>( elements.list);
		
		while (stackOfZOrderElements.Count > 0)
		{
			CLuiElement element = stackOfZOrderElements.Pop();
			
			if (element.handleTouchBegan( mouseX, mouseY))
			{
				activeElement = element;
				stackOfZOrderElements.Clear();
				return true;
			}
		}
		
		return false;
	}
	
	public static bool handleTouchMoved (float x, float y)
	{
		if (activeElement == null)
			return false;
		
		float mouseX = x / CLglobals.getScale_pixelsToGL();
		float mouseY = y / CLglobals.getScale_pixelsToGL();
		
		activeElement.handleTouchMoved( mouseX, mouseY);
		return true;
	}
	
	public static bool handleTouchEnded (float x, float y)
	{
		if (activeElement == null)
			return false;
		
		float mouseX = x / CLglobals.getScale_pixelsToGL();
		float mouseY = y / CLglobals.getScale_pixelsToGL();
		
		activeElement.handleTouchEnded( mouseX, mouseY);
		// The touch is over, so moves are ignored until a new touch begins on some element.
		activeElement = null;
		return true;
	}

	public static bool handleTouchCancelled (float x, float y)
	{
		if (activeElement == null)
			return false;
				
		float mouseX = x / CLglobals.getScale_pixelsToGL();
		float mouseY = y / CLglobals.getScale_pixelsToGL();
		
		activeElement.handleTouchCancelled( mouseX, mouseY);
		return true;
	}
}
