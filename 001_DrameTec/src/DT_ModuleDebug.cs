/*
 * Shows a module's debug output in a window. On load it opens a debug channel for the given module
 * ID, sends a special command and starts a background thread that reads the channel in a loop and
 * appends the text to this form's log. On closing it stops that thread and closes the channel. The
 * handle field is shared between load and closing.
 */
using System;
using System.Drawing;
using DeLib;
using System.Threading;
using System.Windows.Forms;


public partial class DT_ModuleDebug : Form
{
    //####################################################################################
    //                                 Variable declarations                              
    //####################################################################################	
    uint handle;
	/// <summary>
	/// Module whose debug channel is opened, both on load and in the button handler.
	/// </summary>
	uint module_ID;
    Thread thread_debug_read;
    public static DT.Log log;
    DT.Log own_log;




    public DT_ModuleDebug(uint moduleID)
    {
        module_ID = moduleID;

        // The static log is the most recently created one; each form's reader writes to its own.
        log = own_log = new DT.Log(new DT_Log.Constructor()
        {
            formMain = this,
            location = new Point(5, 5),
            autoScrollEnabled = true,
            autoScrollShow = true,
            clearLogShow = true,
            timeStampEnabled = false,
            headlineText = "Debug:",
            width = 700 
        });

        InitializeComponent();

    }

    private void button1_Click(object sender, EventArgs e)
    {
        // Opens a channel, sends the same command as on load and closes the channel again; no reader is started.
        uint reset_handle = DeLibNETExtended.DapiOpenDebugChannel(module_ID, 0);
        
        if (reset_handle != 0)
        {
            DeLibNET.DapiSpecialCommand(reset_handle, 0xF0000005, 0, 0, 0);
            DeLibNET.DapiCloseModule(reset_handle);
        }

    }

    private void DebugChannelDauerRead(uint handle)
    {
        uint number;
        Byte[] inbytes = new Byte[2000];
        while (true)
        {
            // Returns how many bytes were read into the 2000-byte buffer; zero leaves nothing to
            // log on this pass.
            number = DeLibNETExtended.DapiReadDebugChannel(handle, inbytes, 2000);
            if (number != 0)
            {
                string text = ""; ;
                for (uint i = 0; i < number; i++)
                {
                    // Line-feed bytes are dropped and each other byte becomes the char with the
                    // same code; for example, bytes 72, 105, 10 give "Hi".
                    if (inbytes[i] != 10)
                        text = text + Convert.ToChar(inbytes[i]);
                }
                // Appended without a line break, so text split across reads joins up.
                own_log.AddTextWithoutCR(text);
            }
        }
    }

    private void DT_ModuleDebug_Load(object sender, EventArgs e)
    {
        handle = DeLibNETExtended.DapiOpenDebugChannel(module_ID, 0);

        if (handle != 0)
        {
            DeLibNET.DapiSpecialCommand(handle, 0xF0000005, 0, 0, 0);

            thread_debug_read = new Thread(() => DebugChannelDauerRead(handle));
            // Background, so this thread does not keep the process running.
            thread_debug_read.IsBackground = true;
            thread_debug_read.Start();
        }
    }

    private void DT_ModuleDebug_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            if (thread_debug_read.IsAlive)
            {
                thread_debug_read.Abort();
            }
        }
        catch (Exception)
        {
            
        }

        // Zero means the channel never opened or is already closed; resetting it afterwards
        // prevents a second close.
        if (handle != 0)
        {
            DeLibNET.DapiCloseModule(handle);
            handle = 0;
        }
    }
}
