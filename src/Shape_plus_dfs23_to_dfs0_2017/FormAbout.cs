/*
 * Fills the about box from a Registration: the tool's name, the given description, a registered or
 * trial line, and the machine address.
 */
using System.Windows.Forms;

namespace EvnoMex
{
    public partial class FormAbout : Form
    {
        public FormAbout(Registration registration, string description)
        {
            InitializeComponent();
            label_ToolName.Text = registration.ToolName[0];
            label_Description.Text = description;
            // OkFullFunctionality stays false, so this shows the trial text, unless
            // VerifyCodeInFile has already set it.
            label_Registration.Text = registration.OkFullFunctionality ? "Registered version."
                : "Trial version: only the first station's data is saved.";
            label_MacAddress.Text = "Machine address (to ask for a registration code): " + registration.MacAddress;
        }
    }
}
