// Stand-in for the host's API (Autodesk.Revit.DB): transactions, transaction groups and failure processing.
// A commit hands the document's pending failures to the transaction's failures preprocessor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Transaction
    {
        FailureHandlingOptions _options = new FailureHandlingOptions();

        public Transaction(Document document) { Document = document; }

        Document Document { get; }
        public string Name { get; set; } = "";
        bool _started;

        /// <summary>Stand-in only: how many times this transaction was committed.</summary>
        public int CommitCount { get; private set; }

        public bool HasStarted() => _started;

        public void Start(string name)
        {
            if (_started) throw new InvalidOperationException("The transaction has already been started.");
            Name = name;
            _started = true;
        }

        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) { _options = options; }

        /// <summary>
        /// The host's Commit returns a TransactionStatus, but this one returns nothing. When the
        /// preprocessor asks for a rollback, the only sign here is that CommitCount does not
        /// change.
        /// </summary>
        public void Commit()
        {
            if (!_started) throw new InvalidOperationException("The transaction has not been started.");
            _started = false;
            var preprocessor = _options.GetFailuresPreprocessor();
            if (preprocessor != null && Document.PendingFailures.Count > 0)
            {
                var accessor = new FailuresAccessor(Document.PendingFailures);
                var result = preprocessor.PreprocessFailures(accessor);
                Document.PendingFailures.Clear();
                Document.PendingFailures.AddRange(accessor.GetFailureMessages());
                if (result == FailureProcessingResult.ProceedWithRollBack)
                    return;
            }
            CommitCount++;
            _options = new FailureHandlingOptions(); // the host resets the options on commit
        }
    }

    public partial class TransactionGroup
    {
        bool _started;

        /// <summary>
        /// The document passed in is ignored. Start also ignores its name.
        /// </summary>
        public TransactionGroup(Document document) { }

        public bool HasStarted() => _started;
        public void Start(string name) { _started = true; }
        public void Assimilate() { _started = false; }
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

    /// <summary>
    /// Only two of the host's results exist here. The host also has ProceedWithCommit and
    /// WaitForUserInput.
    /// </summary>
    public enum FailureProcessingResult { Continue, ProceedWithRollBack }

    /// <summary>
    /// Only warnings exist here, while the host also has severities such as Error.
    /// </summary>
    public enum FailureSeverity { Warning }

    public enum FailureResolutionType { Default }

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
            AttemptedResolutions = attemptedResolutions.ToList();
        }

        FailureDefinitionId Id { get; }
        FailureSeverity Severity { get; }
        internal List<FailureResolutionType> AttemptedResolutions { get; }

        public FailureDefinitionId GetFailureDefinitionId() => Id;
        public FailureSeverity GetSeverity() => Severity;
    }

    public partial class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> _messages;

        public FailuresAccessor(IEnumerable<FailureMessageAccessor> messages)
        {
            _messages = messages.ToList();
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor message) => message.AttemptedResolutions.ToList();
        public void DeleteWarning(FailureMessageAccessor message) { _messages.Remove(message); }
    }
}
