using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Represents a Solutions Module exception.
	/// </summary>
	[Serializable]
	public class SolutionsModuleException : HelpDeskAddInException
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the Solutions Module Exception class.
		/// </summary>
		public SolutionsModuleException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Solutions Module Exception class with the specified code.
		/// </summary>
		/// <param name="code">The type of exception.</param>
		public SolutionsModuleException(ErrorCode code, params object[] parameters)
			: base(code, parameters)
		{
		}

		/// <summary> 
		/// Initializes a new instance of the Solutions Module Exception class with the specified code and wrapped exception.
		/// </summary> 
		/// <param name="code">The type of exception.</param>
		/// <param name="wrappedException">The exception that is the cause of the current exception.</param>
		public SolutionsModuleException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(wrappedException, code, parameters)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Solutions Module Exception class with a specified wrapped exception.
		/// </summary>
		/// <param name="wrappedException">The exception that is the cause of the current exception.</param>
		public SolutionsModuleException(Exception wrappedException)
			: base(wrappedException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Solutions Module Exception class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected SolutionsModuleException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}

	/// <summary>
	/// Represents the type for each error that could occur in the Solutions Module.
	/// </summary>
	public sealed class SolutionsModuleErrorCode : ErrorCode
	{
		#region Constructors

		/// <summary>
		/// Initializes a Solutions Module Error Code with a specified code.
		/// </summary>
		/// <param name="code">The code for the Solutions Module.</param>
		private SolutionsModuleErrorCode(string code) : base(code)
		{
		}

		#endregion

		#region Fields

		/// <summary>
		/// Codes run Module.Solutions.001 upward and must stay unique; new entries take the next
		/// number.
		/// </summary>
		[DefaultErrorMessage("An unexpected problem occured while showing the Solution Preview pane.")]
		public static readonly SolutionsModuleErrorCode ShowSolutionPreview = new SolutionsModuleErrorCode("Module.Solutions.001");

		[DefaultErrorMessage("Error editing solution")]
		public static readonly SolutionsModuleErrorCode OpenSolution = new SolutionsModuleErrorCode("Module.Solutions.002");

		[DefaultErrorMessage("Error creating solution")]
		public static readonly SolutionsModuleErrorCode NewSolution = new SolutionsModuleErrorCode("Module.Solutions.003");

		[DefaultErrorMessage("Error searching solutions")]
		public static readonly SolutionsModuleErrorCode SearchSolutions = new SolutionsModuleErrorCode("Module.Solutions.004");

		[DefaultErrorMessage("Error deleting solution")]
		public static readonly SolutionsModuleErrorCode DeleteSolution = new SolutionsModuleErrorCode("Module.Solutions.005");

		[DefaultErrorMessage("Error printing solution")]
		public static readonly SolutionsModuleErrorCode PrintSolution = new SolutionsModuleErrorCode("Module.Solutions.006");

		[DefaultErrorMessage("Error copying solution")]
		public static readonly SolutionsModuleErrorCode CopySolution = new SolutionsModuleErrorCode("Module.Solutions.007");

		[DefaultErrorMessage("Error getting solution from data row")]
		public static readonly SolutionsModuleErrorCode GetSolutionFromDataRow = new SolutionsModuleErrorCode("Module.Solutions.008");

		[DefaultErrorMessage("Could not open search solution dialog")]
		public static readonly SolutionsModuleErrorCode OpenSearchSolutions = new SolutionsModuleErrorCode("Module.Solutions.009");

		[DefaultErrorMessage("Error creating topic")]
        public static readonly SolutionsModuleErrorCode NewTopic = new SolutionsModuleErrorCode("Module.Solutions.010");

		[DefaultErrorMessage("Error deleting topic")]
        public static readonly SolutionsModuleErrorCode DeleteTopic = new SolutionsModuleErrorCode("Module.Solutions.011");

        [DefaultErrorMessage("An error occurred while opening a topic.")]
        public static readonly SolutionsModuleErrorCode OpenTopic = new SolutionsModuleErrorCode("Module.Solutions.012");

		/// <summary>
		/// {0} is filled from the parameters passed to the exception constructor.
		/// </summary>
		[DefaultErrorMessage("An error occurred while creating attachment: {0}.")]
		public static readonly SolutionsModuleErrorCode CreateAttachment = new SolutionsModuleErrorCode("Module.Solutions.013");

		/// <summary>
		/// Expects two parameters, the old name then the new name.
		/// </summary>
		[DefaultErrorMessage("An error occurred while renaming an attachment from {0}, to {1}.")]
		public static readonly SolutionsModuleErrorCode RenameAttachment = new SolutionsModuleErrorCode("Module.Solutions.014");

		[DefaultErrorMessage("Error setting solution state.")]
		public static readonly SolutionsModuleErrorCode SetSolutionState = new SolutionsModuleErrorCode("Module.Solutions.015");

		#endregion
	}
}
