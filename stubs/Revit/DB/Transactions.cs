// Stand-in for the host's API (Autodesk.Revit.DB): transactions, transaction groups and failure processing.
// A commit hands the document's pending failures to the transaction's failures preprocessor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public partial class Transaction : IDisposable
    {
        FailureHandlingOptions _options = new FailureHandlingOptions();

        public Transaction(Document document) { Document = document; }
        public Transaction(Document document, string name) : this(document) { Name = name; }

        public Document Document { get; }
        public string Name { get; set; } = "";
        TransactionStatus _status = TransactionStatus.Uninitialized;

        /// <summary>Stand-in only: how many times this transaction was committed.</summary>
        public int CommitCount { get; private set; }

        public TransactionStatus GetStatus() => _status;
        public bool HasStarted() => _status == TransactionStatus.Started;
        public bool HasEnded() => _status == TransactionStatus.Committed || _status == TransactionStatus.RolledBack;

        public TransactionStatus Start() => Start(Name);

        public TransactionStatus Start(string name)
        {
            if (_status == TransactionStatus.Started) throw new InvalidOperationException("The transaction has already been started.");
            Name = name;
            Document.OpenTransactions++;
            return _status = TransactionStatus.Started;
        }

        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) { _options = options; }

        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            Document.OpenTransactions--;
            var preprocessor = _options.GetFailuresPreprocessor();
            if (preprocessor != null && Document.PendingFailures.Count > 0)
            {
                var accessor = new FailuresAccessor(Name, Document.PendingFailures);
                var result = preprocessor.PreprocessFailures(accessor);
                Document.PendingFailures.Clear();
                Document.PendingFailures.AddRange(accessor.GetFailureMessages());
                if (result == FailureProcessingResult.ProceedWithRollBack)
                    return _status = TransactionStatus.RolledBack;
            }
            CommitCount++;
            _options = new FailureHandlingOptions(); // the host resets the options on commit
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status == TransactionStatus.Started) Document.OpenTransactions--;
            return _status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }
    }

    public partial class TransactionGroup : IDisposable
    {
        public TransactionGroup(Document document) { Document = document; }
        public TransactionGroup(Document document, string name) : this(document) { Name = name; }

        public Document Document { get; }
        public string Name { get; set; } = "";
        TransactionStatus _status = TransactionStatus.Uninitialized;

        public TransactionStatus GetStatus() => _status;
        public bool HasStarted() => _status == TransactionStatus.Started;
        public TransactionStatus Start() => Start(Name);
        public TransactionStatus Start(string name) { Name = name; return _status = TransactionStatus.Started; }
        public TransactionStatus Assimilate() => _status = TransactionStatus.Committed;
        public TransactionStatus Commit() => _status = TransactionStatus.Committed;
        public TransactionStatus RollBack() => _status = TransactionStatus.RolledBack;
        public void Dispose() { }
    }

    public partial class FailureHandlingOptions
    {
        IFailuresPreprocessor _preprocessor;
        bool _clearAfterRollback;

        public IFailuresPreprocessor GetFailuresPreprocessor() => _preprocessor;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { _preprocessor = preprocessor; return this; }
        public bool GetClearAfterRollback() => _clearAfterRollback;
        public FailureHandlingOptions SetClearAfterRollback(bool clear) { _clearAfterRollback = clear; return this; }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public enum FailureProcessingResult { Continue, ProceedWithCommit, WaitForUserInput, ProceedWithRollBack }

    public enum FailureSeverity { None, Warning, Error, DocumentCorruption }

    public enum FailureResolutionType { Invalid, Default, CreateElements, DeleteElements, SkipElements, MoveElements, FixElements, DetachElements, QuitEditMode, UnlockConstraints, SetValue, SaveDocument, ShowElements, Others }

    public partial class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(FailureDefinitionId other) => !(other is null) && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static partial class BuiltInFailures
    {
        public static partial class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("6f1e1c5a-0000-4000-8000-000000000001"));
        }
    }

    public partial class FailureMessageAccessor
    {
        /// <summary>Stand-in only: a failure as the host would post it.</summary>
        public FailureMessageAccessor(FailureDefinitionId id, FailureSeverity severity, string description = "", params FailureResolutionType[] attemptedResolutions)
        {
            Id = id;
            Severity = severity;
            Description = description;
            AttemptedResolutions = attemptedResolutions.ToList();
        }

        FailureDefinitionId Id { get; }
        FailureSeverity Severity { get; }
        string Description { get; }
        internal List<FailureResolutionType> AttemptedResolutions { get; }

        public FailureDefinitionId GetFailureDefinitionId() => Id;
        public FailureSeverity GetSeverity() => Severity;
        public string GetDescriptionText() => Description;
    }

    public partial class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> _messages;
        readonly string _transactionName;

        public FailuresAccessor(string transactionName, IEnumerable<FailureMessageAccessor> messages)
        {
            _transactionName = transactionName;
            _messages = messages.ToList();
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();
        public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity) => _messages.Where(m => m.GetSeverity() == severity).ToList();
        public string GetTransactionName() => _transactionName;
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor message) => message.AttemptedResolutions.ToList();
        public FailureSeverity GetSeverity() => _messages.Count == 0 ? FailureSeverity.None : _messages.Max(m => m.GetSeverity());
        public void DeleteWarning(FailureMessageAccessor message) { if (message.GetSeverity() == FailureSeverity.Warning) _messages.Remove(message); }
        public void DeleteAllWarnings() => _messages.RemoveAll(m => m.GetSeverity() == FailureSeverity.Warning);
    }
}
