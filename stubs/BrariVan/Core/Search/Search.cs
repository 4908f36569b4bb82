// Stand-in for the product's search engine (BrariVan.Core.Search): a search over the in-memory store that the
// services start and whose rows they hand back as a DataSet.
using System;
using System.Collections.Generic;
using System.Data;

namespace BrariVan.Core.Search
{
    /// <summary>What a search found, and the messages of what went wrong.</summary>
    public class SearchResults
    {
        private readonly List<string> _errors = new List<string>();

        public List<string> Errors
        {
            get { return _errors; }
        }

        public DataTable Table { get; internal set; }
    }

    /// <summary>
    /// One search. <see cref="Search"/> runs it (here at once, over the store); <see cref="AbortSearch"/> stops a
    /// search that has not finished. <see cref="Completed"/> is raised when it ends either way.
    /// </summary>
    public class SearchHandler
    {
        private readonly Func<DataTable> _run;

        /// <param name="criteria">The text searched for.</param>
        /// <param name="run">Reads the rows that match.</param>
        public SearchHandler(string criteria, Func<DataTable> run)
        {
            Criteria = criteria;
            _run = run;
        }

        public event EventHandler Completed;

        public string Criteria { get; private set; }

        public bool IsCompleted { get; private set; }

        public bool IsAborted { get; private set; }

        /// <summary>Null until the search has run.</summary>
        public SearchResults Results { get; private set; }

        public void Search()
        {
            if (IsCompleted || IsAborted)
            {
                return;
            }
            SearchResults results = new SearchResults();
            try
            {
                results.Table = _run();
            }
            catch (Exception e)
            {
                results.Errors.Add(e.Message);
            }
            Results = results;
            IsCompleted = true;
            OnCompleted();
        }

        public void AbortSearch()
        {
            if (IsCompleted)
            {
                return;
            }
            IsAborted = true;
            OnCompleted();
        }

        /// <summary>The rows found, in a DataSet of one table (empty when the search did not complete).</summary>
        public DataSet ResultsAsDataSet()
        {
            DataSet dataSet = new DataSet();
            if (Results != null && Results.Table != null)
            {
                DataTable table = Results.Table.DataSet == null ? Results.Table : Results.Table.Copy();
                dataSet.Tables.Add(table);
            }
            return dataSet;
        }

        private void OnCompleted()
        {
            EventHandler handler = Completed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A search of the knowledge base (solutions).</summary>
    public class KnowledgeBaseSearchHandler : SearchHandler
    {
        public KnowledgeBaseSearchHandler(string criteria, Func<DataTable> run)
            : base(criteria, run)
        {
        }
    }

    /// <summary>Watches a search for whoever waits on it (the wait dialog): tells when it has completed.</summary>
    public class SearchEventHandler
    {
        private readonly SearchHandler _handler;

        public SearchEventHandler(SearchHandler handler)
        {
            _handler = handler;
            _handler.Completed += delegate
            {
                EventHandler completed = Completed;
                if (completed != null)
                {
                    completed(this, EventArgs.Empty);
                }
            };
        }

        /// <summary>Raised when the search finishes or is aborted.</summary>
        public event EventHandler Completed;

        /// <summary>True once the search has finished (not when it was aborted).</summary>
        public bool IsCompleted
        {
            get { return _handler.IsCompleted; }
        }

        /// <summary>True once the search has ended, finished or aborted.</summary>
        public bool IsEnded
        {
            get { return _handler.IsCompleted || _handler.IsAborted; }
        }
    }
}
