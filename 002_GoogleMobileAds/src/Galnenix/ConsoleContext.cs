namespace Galnenix
{
    /// <summary>
    /// What a console command is run with: the whole line that was typed, its command word first.
    /// </summary>
    public class ConsoleContext
    {
        public string line = string.Empty;

        public ConsoleContext(string line)
        {
            this.line = line;
        }
    }
}
