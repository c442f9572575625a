/*
 * A checked-state change event: handlers get the sender and an args object whose read-only Checked
 * holds the new state, fixed when it is built.
 */
namespace MasterMindCrazy.UI.ImageButtons
{
    public delegate void MyCheckBoxCheckedChangedEventHandler(object sender, MyCheckBoxCheckedChangedEventArgs e);

    public interface IMyCheckBoxCheckedChanged
    {
    }

    public class MyCheckBoxCheckedChangedEventArgs
    {
        public bool Checked { get; private set; }

        public MyCheckBoxCheckedChangedEventArgs(bool isChecked)
        {
            Checked = isChecked;
        }
    }
}
