/* --------------------------------------------------------------------------
 *
 *      File            game2alert.cs
 *      Description     Game 2 alerts / dialogy stuff
 *
 * ------------------------------------------------------------------------ */

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

using CLspace;


// The alert and dialogue manager
public static class CLalertManager
{
	// Data
	private static int MAX_ALERTS = 10;
	/// <summary>
	/// numAlerts counts queued alerts. title and body are parallel queues indexed by it, each with
	/// MAX_ALERTS entries.
	/// </summary>
	private static int numAlerts = 0;
	private static string[] title = new string[MAX_ALERTS];
	private static string[] body = new string[MAX_ALERTS];
	/// <summary>
	/// Holds the dialogs currently shown. A null entry is a free slot.
	/// </summary>
	private static CLuiAlertDialog[] alertDialogs = new CLuiAlertDialog[MAX_ALERTS];
	
	// Initialise
	public static void init()
	{
	    // Empties the queue without touching any dialogs already shown.
	    numAlerts = 0;
	}
	
    // Free
    public static void free()
    {
        // Each live dialog is removed from CLuiManager before it is freed and its slot cleared.
        for (int a=0; a<MAX_ALERTS; ++a)
        {
            if (alertDialogs[a] != null)
            {
                CLuiManager.removeElement(alertDialogs[a]);
                alertDialogs[a].free();
                alertDialogs[a] = null;
            }
        }
    }
	
	// Add a standard alert (ie text on screen with an okay button)
	public static void addStandardAlert(string _title, string _body)
	{
	    // The arrays hold MAX_ALERTS entries, so at most that many alerts can be queued between
	    // calls to showStandardAlerts.
	    title[numAlerts] = _title;
	    body[numAlerts] = _body;
	    
	    numAlerts++;
	}

	// Show all alerts currently in the list
	public static void showStandardAlerts()
	{
	    if (numAlerts>0)
	    {
	        while (numAlerts>0)
	        {
	            // numAlerts is decremented before use, so it indexes the newest alert. Queuing A
	            // then B creates B's dialog first, then A's.
	            numAlerts--;
	            
	            // The first null slot is used. If every slot is full, the slot numbered by the
	            // queue index is taken and its dialog removed first.
	            int slot = numAlerts;
	            for (int a=0; a<MAX_ALERTS; ++a)
	            {
	                if (alertDialogs[a] == null)
	                {
	                    slot = a;
	                    break;
	                }
	            }
	            if (alertDialogs[slot] != null)
	                removeCurrentAlert(alertDialogs[slot]);
	            
	            alertDialogs[slot] = new CLuiAlertDialog();
                alertDialogs[slot].setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
                // The middle handles centre the dialog on the screen.
                alertDialogs[slot].setHandlePos (CLglobals.getScreenWidth_gl() / 2.0f, CLglobals.getScreenHeight_gl() / 2.0f);
                alertDialogs[slot].setText(title[numAlerts], body[numAlerts]);
                CLuiManager.addElement(alertDialogs[slot]);
            }
	    }
	}

    // Remove the very visible currentAlert
	public static void removeCurrentAlert(CLuiAlertDialog theDialog)
	{
	    // Dialogs are matched by reference. A match is removed from CLuiManager, freed and its
	    // slot cleared.
	    for (int a=0; a<MAX_ALERTS; ++a)
	    {
	        if (alertDialogs[a] != null)
	        {
	            if (alertDialogs[a] == theDialog)
	            {
                    CLuiManager.removeElement(alertDialogs[a]);
                    alertDialogs[a].free();
                    alertDialogs[a] = null;
	            }
	        }
	    }
	}
}
