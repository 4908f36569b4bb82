// Stand-in for the client's guided tasks (BrariVan.Application.Framework.WinForms): step by step tours
// whose steps windows and panels host, with a balloon that points at the control of the current step.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Where a balloon sits relative to its anchor control.</summary>
    public enum AnchorPosition
    {
        TopLeft,
        Top,
        TopCenter,
        North_Left,
        Left,
        LeftMiddle,
        Center,
        Right,
        RightMiddle,
        East,
        Bottom
    }

    /// <summary>Where a balloon's beak sits on the balloon.</summary>
    public enum BeakPosition
    {
        First,
        TopLeft,
        Top,
        TopRight,
        Left,
        LeftMiddle,
        West,
        Right,
        RightMiddle,
        BottomLeft,
        SouthEast
    }

    /// <summary>Where a step's balloon points.</summary>
    public class BalloonDescriptor
    {
        public BalloonDescriptor(Control anchorControl)
            : this(anchorControl, AnchorPosition.Center, Point.Empty, BeakPosition.Left)
        {
        }

        public BalloonDescriptor(Control anchorControl, AnchorPosition anchorPosition, Point offset, BeakPosition beakPosition)
        {
            AnchorControl = anchorControl;
            AnchorPosition = anchorPosition;
            Offset = offset;
            BeakPosition = beakPosition;
        }

        public Control AnchorControl { get; private set; }

        public AnchorPosition AnchorPosition { get; set; }

        public Point Offset { get; private set; }

        public BeakPosition BeakPosition { get; set; }
    }

    /// <summary>Asks the hosts of the current step where its balloon goes.</summary>
    public class CustomBalloonLocationEventArgs : EventArgs
    {
        public CustomBalloonLocationEventArgs(GuidedStep step, Point anchorPoint)
        {
            Step = step;
            AnchorPoint = anchorPoint;
        }

        public GuidedStep Step { get; private set; }

        /// <summary>The balloon's anchor in screen coordinates.</summary>
        public Point AnchorPoint { get; set; }

        /// <summary>Where the balloon points (a handler may give another descriptor).</summary>
        public BalloonDescriptor Descriptor { get; set; }

        /// <summary>Set when a handler placed the balloon.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>A window or panel that hosts steps of guided tasks.</summary>
    public interface IGuidedStepHost
    {
        /// <summary>Does the step for the user.</summary>
        void PerformStep(GuidedStep guidedStep);

        /// <summary>Attaches what finishes the step and says where its balloon goes.</summary>
        BalloonDescriptor RegisterStepHandlers(GuidedStep guidedStep);

        /// <summary>Detaches the step's handlers; returns the host of the next step, if it knows it.</summary>
        IGuidedStepHost UnregisterStepHandlers(GuidedStep guidedStep);
    }

    /// <summary>One step of a guided task; its full name is "Task.Step".</summary>
    public class GuidedStep
    {
        public GuidedStep(GuidedTask parentTask, string name)
        {
            ParentTask = parentTask;
            Name = name;
            CaptionMetadataId = -1;
            DescriptionMetadataId = -1;
            InstructionsMetadataId = -1;
        }

        public string Name { get; private set; }

        public string FullName
        {
            get { return ParentTask == null ? Name : ParentTask.Name + "." + Name; }
        }

        public GuidedTask ParentTask { get; private set; }

        /// <summary>Whether the user may mark the step done.</summary>
        public bool AllowManualCompletion { get; set; }

        /// <summary>Whether the tour may do the step for the user.</summary>
        public bool AllowSystemExecution { get; set; }

        /// <summary>What a host keeps with the step while it is current.</summary>
        public object Context { get; set; }

        public int CaptionMetadataId { get; set; }

        public int DescriptionMetadataId { get; set; }

        public int InstructionsMetadataId { get; set; }
    }

    public class GuidedStepCollection : KeyedCollection<string, GuidedStep>
    {
        protected override string GetKeyForItem(GuidedStep item)
        {
            return item.Name;
        }
    }

    /// <summary>A tour: named steps in order.</summary>
    public class GuidedTask : ICloneable
    {
        private readonly GuidedStepCollection _steps = new GuidedStepCollection();

        public GuidedTask(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public GuidedStepCollection Steps
        {
            get { return _steps; }
        }

        public GuidedTask Clone()
        {
            GuidedTask clone = new GuidedTask(Name);
            foreach (GuidedStep step in _steps)
            {
                GuidedStep copy = new GuidedStep(clone, step.Name)
                {
                    AllowManualCompletion = step.AllowManualCompletion,
                    AllowSystemExecution = step.AllowSystemExecution,
                    CaptionMetadataId = step.CaptionMetadataId,
                    DescriptionMetadataId = step.DescriptionMetadataId,
                    InstructionsMetadataId = step.InstructionsMetadataId
                };
                clone._steps.Add(copy);
            }
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>The balloon that shows the current step's instructions.</summary>
    public class BrariVanBalloonForm : Form
    {
        public BrariVanBalloonForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = SystemColors.Info;
        }

        /// <summary>Shows the balloon next to a control (or where it was, without one).</summary>
        public void Show(Control positionReference)
        {
            if (positionReference != null && positionReference.IsHandleCreated)
            {
                Location = positionReference.PointToScreen(new Point(positionReference.Width / 2, positionReference.Height / 2));
            }
            Show(true);
        }

        /// <summary>Shows (or hides) the balloon.</summary>
        public void Show(bool visible)
        {
            if (visible)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }
    }

    /// <summary>Runs the current guided task: which step is current, and its balloon.</summary>
    public sealed class GuidedTaskManager
    {
        private static readonly GuidedTaskManager _instance = new GuidedTaskManager();
        private GuidedTask _task;
        private int _stepIndex = -1;
        private IGuidedStepHost _host;
        private BalloonDescriptor _balloon;

        private GuidedTaskManager()
        {
        }

        public static GuidedTaskManager Instance
        {
            get { return _instance; }
        }

        /// <summary>Raised when the balloon is placed; a handler may give the anchor point.</summary>
        public event EventHandler<CustomBalloonLocationEventArgs> CustomBalloonLocation;

        /// <summary>The current step (null when no task runs).</summary>
        public GuidedStep CurrentStep
        {
            get
            {
                return _task != null && _stepIndex >= 0 && _stepIndex < _task.Steps.Count ? _task.Steps[_stepIndex] : null;
            }
        }

        /// <summary>The balloon of the current step (null when none is shown).</summary>
        public Form BalloonForm { get; private set; }

        /// <summary>Marks the current step done and goes to the next; its host stays the same.</summary>
        public void CompleteCurrentStep()
        {
            CompleteCurrentStep(_host);
        }

        /// <summary>Marks the current step done; the next step is hosted by the given host.</summary>
        public void CompleteCurrentStep(IGuidedStepHost nextHost)
        {
            GuidedStep step = CurrentStep;
            if (step == null)
            {
                return;
            }
            IGuidedStepHost handedOn = _host != null ? _host.UnregisterStepHandlers(step) : null;
            _host = nextHost ?? handedOn ?? _host;
            _stepIndex++;
            if (CurrentStep == null)
            {
                EndTask();
            }
            else
            {
                BeginStep();
            }
        }

        /// <summary>Stops the current task.</summary>
        public void CancelCurrentTask()
        {
            GuidedStep step = CurrentStep;
            if (step != null && _host != null)
            {
                _host.UnregisterStepHandlers(step);
            }
            EndTask();
        }

        /// <summary>Lets the balloon outlive the current window (the step ends when it closes). The stand-in keeps no state for it.</summary>
        public void DetachTargetForm()
        {
        }

        /// <summary>Starts a task at its first step, hosted by the given host.</summary>
        internal void Start(GuidedTask task, IGuidedStepHost host)
        {
            CancelCurrentTask();
            _task = task;
            _host = host;
            _stepIndex = 0;
            BeginStep();
        }

        private void BeginStep()
        {
            GuidedStep step = CurrentStep;
            _balloon = _host != null ? _host.RegisterStepHandlers(step) : null;
            PlaceBalloon(step);
        }

        private void PlaceBalloon(GuidedStep step)
        {
            Point anchor = Point.Empty;
            Control control = _balloon != null ? _balloon.AnchorControl : null;
            if (control != null && control.IsHandleCreated)
            {
                anchor = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            }
            CustomBalloonLocationEventArgs args = new CustomBalloonLocationEventArgs(step, anchor) { Descriptor = _balloon };
            EventHandler<CustomBalloonLocationEventArgs> handler = CustomBalloonLocation;
            if (handler != null)
            {
                handler(this, args);
            }
            if (BalloonForm == null)
            {
                BalloonForm = new BrariVanBalloonForm();
            }
            BalloonForm.Location = args.AnchorPoint;
        }

        private void EndTask()
        {
            _task = null;
            _stepIndex = -1;
            _host = null;
            _balloon = null;
            if (BalloonForm != null)
            {
                BalloonForm.Dispose();
                BalloonForm = null;
            }
        }
    }

    /// <summary>The steps of the "create a work order" tour.</summary>
    public static class CreateWorkOrderGuidedTask
    {
        public const string SelectRequestorId = "CreateWorkOrder.SelectRequestor";
        public const string ClickSaveAndCloseButtonId = "CreateWorkOrder.ClickSaveAndCloseButton";
    }

    /// <summary>The steps of the "edit a work order" tour.</summary>
    public static class EditWorkOrderGuidedTask
    {
        public const string ChangeTechnicianId = "EditWorkOrder.ChangeTechnician";
        public const string AddNoteId = "EditWorkOrder.AddNote";
        public const string ClickSaveAndCloseButtonId = "EditWorkOrder.ClickSaveAndCloseButton";
    }

    /// <summary>The steps of the "close a work order" tour.</summary>
    public static class CloseWorkOrderGuidedTask
    {
        public const string ClickChangeStatusToClosedButtonId = "CloseWorkOrder.ClickChangeStatusToClosedButton";
        public const string ExamineAuditTrailId = "CloseWorkOrder.ExamineAuditTrail";
        public const string ClickSaveButtonId = "CloseWorkOrder.ClickSaveButton";
        public const string ClickSaveAndCloseButtonId = "CloseWorkOrder.ClickSaveAndCloseButton";
    }

    /// <summary>The steps of the "create a request for change" tour.</summary>
    public static class CreateRequestForChangeGuidedTask
    {
        public const string SelectTypeSubtypeCategoryId = "CreateRequestForChange.SelectTypeSubtypeCategory";
        public const string ReviewChangeManagementInformationId = "CreateRequestForChange.ReviewChangeManagementInformation";
        public const string ClickSaveButtonId = "CreateRequestForChange.ClickSaveButton";
        public const string ClickSaveAndCloseButtonId = "CreateRequestForChange.ClickSaveAndCloseButton";
    }
}
