/*
 * Holds one account's scraping session: its settings, search inputs, paging and scroll position,
 * run flags, collected targets, results, logs, and counts of inserted, updated and ignored
 * records. The form either restores it from its JSON file or builds it with the constructor, which
 * starts every list empty and every counter at zero. SetData then swaps in the lists the form's
 * grids hold, so later saves write the grids' lists. The constructor and SetData both stamp
 * LastUpdate with the current UTC time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Every backing field carries this attribute, which hides it from debugger variable
        /// windows so each value appears once, through its public property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _code;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lastProcess;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _searchKeyword;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _category;

        /// <summary>
        /// Starts at 10; the form copies it into its LimitResults control when it opens.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _targetLimit;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isDebug;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isLoadImage;

        /// <summary>
        /// Starts at 1, not 0, as does _scrollKe, so the first page and scroll step count from one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _page;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _scrollKe;

        /// <summary>
        /// The form sets this true when a run begins, and its process button reads it to choose
        /// between stopping and starting.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isProcessing;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isStopScroll;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AppSettings _cfg;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<LeadTarget> _targets;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Lead> _results;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Log> _logs;

        /// <summary>
        /// Both id lists start empty in the constructor and are saved and restored with the rest of
        /// the session, since they are public properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> _listIds;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> _listIdsStr;

        /// <summary>
        /// These three counters start at zero and are zeroed together by the form's ResetCount.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlInsert;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlUpdate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlIgnored;
        /// <summary>
        /// Holds UTC rather than local time, set at construction and again on each SetData call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _lastUpdate;

        public string Code
        {
            get => _code;
            set => _code = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string LastProcess
        {
            get => _lastProcess;
            set => _lastProcess = value;
        }

        public string SearchKeyword
        {
            get => _searchKeyword;
            set => _searchKeyword = value;
        }

        public string Category
        {
            get => _category;
            set => _category = value;
        }

        public int TargetLimit
        {
            get => _targetLimit;
            set => _targetLimit = value;
        }

        public bool IsDebug
        {
            get => _isDebug;
            set => _isDebug = value;
        }

        public bool IsLoadImage
        {
            get => _isLoadImage;
            set => _isLoadImage = value;
        }

        public int Page
        {
            get => _page;
            set => _page = value;
        }

        public int ScrollKe
        {
            get => _scrollKe;
            set => _scrollKe = value;
        }

        public bool IsProcessing
        {
            get => _isProcessing;
            set => _isProcessing = value;
        }

        public bool IsStopScroll
        {
            get => _isStopScroll;
            set => _isStopScroll = value;
        }

        /// <summary>
        /// Comes from the constructor argument; when no saved file exists, the form passes a fresh
        /// AppSettings.
        /// </summary>
        public AppSettings Cfg
        {
            get => _cfg;
            set => _cfg = value;
        }

        public List<LeadTarget> Targets
        {
            get => _targets;
            set => _targets = value;
        }

        /// <summary>
        /// The setter stores the list reference it is given, so code that holds the same list sees
        /// and changes the same results.
        /// </summary>
        public List<Lead> Results
        {
            get => _results;
            set => _results = value;
        }

        public List<Log> Logs
        {
            get => _logs;
            set => _logs = value;
        }

        public List<string> ListIds
        {
            get => _listIds;
            set => _listIds = value;
        }

        public List<string> ListIdsStr
        {
            get => _listIdsStr;
            set => _listIdsStr = value;
        }

        public int JmlInsert
        {
            get => _jmlInsert;
            set => _jmlInsert = value;
        }

        public int JmlUpdate
        {
            get => _jmlUpdate;
            set => _jmlUpdate = value;
        }

        public int JmlIgnored
        {
            get => _jmlIgnored;
            set => _jmlIgnored = value;
        }

        public DateTime LastUpdate
        {
            get => _lastUpdate;
            set => _lastUpdate = value;
        }

        /// <summary>
        /// Json.NET builds this type through this constructor when reading a saved file, because
        /// there is no parameterless one; it matches code, name and cfg to JSON properties and then
        /// assigns the remaining properties through their setters. Example: new AppSession(code,
        /// name, cfg) yields TargetLimit 10, Page 1, ScrollKe 1, both run flags false, all three
        /// counters 0, empty strings and empty lists.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores both list references as given, without copying their items, and refreshes
        /// LastUpdate; the form calls it with the lists returned by the grids' Datas properties.
        /// </summary>
        public void SetData(List<Lead> results,List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
