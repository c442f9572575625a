namespace MasterMindCrazy.Core
{
    /// <summary>
    /// One colour (or animal) of the palette. Two choices are the same when their IDs are; the
    /// name and text are not shown anywhere, so they are not kept.
    /// </summary>
    public class Choice
    {
        public Choice(int id, string name, string text, string srcImage)
        {
            ID = id;
            SrcImage = srcImage;
        }

        public int ID { get; }

        /// <summary>The drawable resource id, as a decimal string.</summary>
        public string SrcImage { get; }

        /// <summary>In a secret, the order (1, 2, ...) in which this choice was revealed; 0 if not.</summary>
        public int TagInt { get; set; }
    }
}
