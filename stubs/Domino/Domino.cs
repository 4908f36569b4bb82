// Stand-in for the Lotus Domino client objects (Domino): the Notes client is not installed here, so creating
// a session fails as a missing COM class does; the callers treat that as "Lotus Notes is not available".
using System.Runtime.InteropServices;

namespace Domino
{
    public interface NotesSession
    {
        bool ConvertMime { get; set; }

        string NotesVersion { get; }

        void Initialize(string password);

        NotesDbDirectory GetDbDirectory(string serverName);
    }

    public interface NotesDbDirectory
    {
        NotesDatabase OpenMailDatabase();
    }

    public interface NotesDatabase
    {
        NotesView GetView(string viewName);
    }

    public interface NotesView
    {
        int EntryCount { get; }
    }

    /// <summary>
    /// The Notes session COM class. It is not registered on this machine: creating it throws.
    /// </summary>
    public class NotesSessionClass : NotesSession
    {
        private const int ClassNotRegistered = unchecked((int)0x80040154);

        public NotesSessionClass()
        {
            throw new COMException("The Lotus Notes client is not installed (class not registered).", ClassNotRegistered);
        }

        public bool ConvertMime { get; set; }

        public string NotesVersion
        {
            get { return string.Empty; }
        }

        public void Initialize(string password)
        {
        }

        public NotesDbDirectory GetDbDirectory(string serverName)
        {
            return null;
        }
    }
}
