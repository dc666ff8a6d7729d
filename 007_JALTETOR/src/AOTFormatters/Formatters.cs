/*
 * Six formatter classes each read and write one SubGoal save-data type as MessagePack, one class
 * per type, all built the same way. A caller holding only an object goes through the explicit
 * IObjectFormatter members. These cast and forward to the typed Serialise and Deserialise, or to
 * CreateTyped when a new instance is needed. Writing ignores the instance and always emits a
 * one-element array holding the integer 1. Reading consumes an array header and one integer and
 * leaves the instance as it is. When DeserialiseObject receives a null instance, Create and then
 * Deserialise each read from the same reader, in that order, before the new object is handed back
 * through the ref parameter.
 */
using System;
using System.Buffers;
using MessagePack;
using CalviZa.Aot;
using CalviZa;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
	// Formatter for 'SubGoal_StudentsCompleteSelfStudySaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsCompleteSelfStudySaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsCompleteSelfStudySaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsCompleteSelfStudySaveData>, ITypedFormatter, IObjectFormatter {
		/// <summary>
		/// Returns false whatever type is passed, so this formatter asks for no cycle handling; the
		/// payload it writes carries no references to other objects.
		/// </summary>
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True for any type, matching Serialise, whose first write is always an array header.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		/// <summary>
		/// Explicit IObjectFormatter entry point that forwards the untyped instance to the private
		/// SerialiseObject, which performs the null check and the cast.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		/// <summary>
		/// The instance is forwarded by ref so that an object created on the null path reaches the
		/// caller.
		/// </summary>
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		/// <summary>
		/// Untyped creation goes through CreateObject to CreateTyped, which consumes an array
		/// header and the integer after it from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		/// <summary>
		/// Private helper; ReturnsCreatedObject answers false for every storage type.
		/// </summary>
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		/// <summary>
		/// Private helper; IsFormatterForType answers false for every type, including this
		/// formatter's own target type.
		/// </summary>
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		/// <summary>
		/// Typed creation path shared by CreateObject and by the null branch of DeserialiseObject.
		/// </summary>
		SubGoal_StudentsCompleteSelfStudySaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		/// <summary>
		/// Created empty with initial capacity 8 by the static constructor, which the runtime runs
		/// once before the class is first used.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsCompleteSelfStudySaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsCompleteSelfStudySaveData);
			SubGoal_StudentsCompleteSelfStudySaveData typedInstance;
			// ReferenceEquals tests the object reference itself, so any equality operator defined
			// on the save-data type has no effect on this check.
			if (ReferenceEquals(null, instance)) {
				// default is null for a reference type and the zero value for a struct; Serialise
				// never reads its argument, so a null input writes the same bytes as a real
				// instance.
				SubGoal_StudentsCompleteSelfStudySaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsCompleteSelfStudySaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			// The cast throws InvalidCastException when instance is of another type; this is the
			// only type check made on the argument.
			typedInstance = (SubGoal_StudentsCompleteSelfStudySaveData)instance;
			((ITypedFormatter<SubGoal_StudentsCompleteSelfStudySaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsCompleteSelfStudySaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsCompleteSelfStudySaveData);
			SubGoal_StudentsCompleteSelfStudySaveData typedInstance;
			// With no instance supplied, the reader is used twice in order: Create reads an array
			// header and an integer and builds a fresh object, then Deserialise reads an array
			// header and an integer from wherever the reader now stands.
			if (ReferenceEquals(null, instance)) {
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsCompleteSelfStudySaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				// Only this branch writes back through the ref parameter, handing the newly built
				// object to the caller.
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				// The caller's object is cast and passed on; this method leaves instance itself
				// unchanged on this path.
				typedInstance = (SubGoal_StudentsCompleteSelfStudySaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsCompleteSelfStudySaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsCompleteSelfStudySaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			// storageType and serialiser are not passed on, so the result depends only on what is
			// read from the reader.
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsCompleteSelfStudySaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsCompleteSelfStudySaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsCompleteSelfStudySaveData
		SubGoal_StudentsCompleteSelfStudySaveData CreateTyped(ref MessagePackReader reader) {
			// The element count is discarded, so a header of any length is accepted; only one
			// integer is read after it.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			// The object comes from the parameterless constructor; nothing read from the stream is
			// copied into it.
			return new SubGoal_StudentsCompleteSelfStudySaveData();
		}
		
		// Serialise for SubGoal_StudentsCompleteSelfStudySaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsCompleteSelfStudySaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// The instance argument is never read: every call writes a header for exactly one
			// element followed by the integer 1, so any two instances of this type serialise to
			// the same array [1].
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsCompleteSelfStudySaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsCompleteSelfStudySaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			// Trace for the output of Serialise: length is 1 and version is 1; after the decrement
			// length is 0, so no elements remain after the integer.
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			--length;
			// instance is not modified, so on the null path of DeserialiseObject the caller
			// receives the object built by CreateTyped unchanged.
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Static constructor; it runs once, before the first instance is created or the first
		/// static member is used.
		/// </summary>
		static JALTETOR_SubGoal_StudentsCompleteSelfStudySaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}


	// Formatter for 'SubGoal_StudentsGraduateSaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsGraduateSaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsGraduateSaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsGraduateSaveData>, ITypedFormatter, IObjectFormatter {
		/// <summary>
		/// False for any type; the written payload is only an array header and one integer, so no
		/// object graph is walked.
		/// </summary>
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True for every type, in line with Serialise, which starts its output with a one-element
		/// array header.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		/// <summary>
		/// Private forwarder to CreateTyped; both untyped creation and the null path of
		/// DeserialiseObject reach the reader through it.
		/// </summary>
		SubGoal_StudentsGraduateSaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsGraduateSaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsGraduateSaveData);
			SubGoal_StudentsGraduateSaveData typedInstance;
			// A null instance is not an error here; it goes down the same Serialise call as a real
			// one.
			if (ReferenceEquals(null, instance)) {
				SubGoal_StudentsGraduateSaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsGraduateSaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			typedInstance = (SubGoal_StudentsGraduateSaveData)instance;
			((ITypedFormatter<SubGoal_StudentsGraduateSaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsGraduateSaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsGraduateSaveData);
			SubGoal_StudentsGraduateSaveData typedInstance;
			// On a null instance the reader is consumed first by Create and then by Deserialise,
			// and each reads its own array header and integer.
			if (ReferenceEquals(null, instance)) {
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsGraduateSaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				typedInstance = (SubGoal_StudentsGraduateSaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsGraduateSaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsGraduateSaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsGraduateSaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsGraduateSaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsGraduateSaveData
		SubGoal_StudentsGraduateSaveData CreateTyped(ref MessagePackReader reader) {
			// The array header is read only to move the reader forward; its count is not checked.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			return new SubGoal_StudentsGraduateSaveData();
		}
		
		// Serialise for SubGoal_StudentsGraduateSaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsGraduateSaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// Output is fixed: a one-element array holding 1, whatever the instance holds.
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsGraduateSaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsGraduateSaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			// Reads the header and one integer, subtracts the integer's slot from the count, and
			// reports Success without reading or setting any member; a stream from Serialise
			// leaves length at 0.
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			--length;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Allocates the empty lookup once per class, with room for 8 entries before it grows.
		/// </summary>
		static JALTETOR_SubGoal_StudentsGraduateSaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}


	// Formatter for 'SubGoal_StudentsHaveAccommodationSaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsHaveAccommodationSaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsHaveAccommodationSaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsHaveAccommodationSaveData>, ITypedFormatter, IObjectFormatter {
		/// <summary>
		/// Answers false for any type passed in; this formatter asks the serialiser for no cycle
		/// support.
		/// </summary>
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		/// <summary>
		/// Untyped writes from the serialiser enter here and reach the typed Serialise after the
		/// null check in SerialiseObject.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		/// <summary>
		/// Private typed creation; it delegates to CreateTyped, which reads from the stream before
		/// constructing.
		/// </summary>
		SubGoal_StudentsHaveAccommodationSaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsHaveAccommodationSaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsHaveAccommodationSaveData);
			SubGoal_StudentsHaveAccommodationSaveData typedInstance;
			// The null check uses the boxed object, so it works the same whether the save-data
			// type is a class or a struct.
			if (ReferenceEquals(null, instance)) {
				SubGoal_StudentsHaveAccommodationSaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsHaveAccommodationSaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			typedInstance = (SubGoal_StudentsHaveAccommodationSaveData)instance;
			((ITypedFormatter<SubGoal_StudentsHaveAccommodationSaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsHaveAccommodationSaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsHaveAccommodationSaveData);
			SubGoal_StudentsHaveAccommodationSaveData typedInstance;
			// The new object replaces the null in the caller's variable only after Deserialise has
			// returned its result.
			if (ReferenceEquals(null, instance)) {
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsHaveAccommodationSaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				// This cast throws InvalidCastException for an object of any other type.
				typedInstance = (SubGoal_StudentsHaveAccommodationSaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsHaveAccommodationSaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsHaveAccommodationSaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsHaveAccommodationSaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsHaveAccommodationSaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsHaveAccommodationSaveData
		SubGoal_StudentsHaveAccommodationSaveData CreateTyped(ref MessagePackReader reader) {
			// The count read here is discarded; one integer follows and is then dropped in the
			// same way.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			return new SubGoal_StudentsHaveAccommodationSaveData();
		}
		
		// Serialise for SubGoal_StudentsHaveAccommodationSaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsHaveAccommodationSaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// A header for one element, then its single element, the integer 1, which the read
			// side takes into its local named version.
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsHaveAccommodationSaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsHaveAccommodationSaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			// For a stream written by Serialise, length goes from 1 to 0 here: the integer was the
			// only element.
			--length;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Runs once per class and sets up the empty lookup with initial capacity 8.
		/// </summary>
		static JALTETOR_SubGoal_StudentsHaveAccommodationSaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}


	// Formatter for 'SubGoal_StudentsJoinClubsSaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsJoinClubsSaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsJoinClubsSaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsJoinClubsSaveData>, ITypedFormatter, IObjectFormatter {
		/// <summary>
		/// Returns false for every type, since the payload for this save-data type holds nothing
		/// that could refer back to another object.
		/// </summary>
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		/// <summary>
		/// Both storageType and serialiser are passed through to CreateObject, which uses neither
		/// and reads only from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		SubGoal_StudentsJoinClubsSaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsJoinClubsSaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsJoinClubsSaveData);
			SubGoal_StudentsJoinClubsSaveData typedInstance;
			if (ReferenceEquals(null, instance)) {
				// Writes the same one-element array as for a real instance, because the typed
				// Serialise ignores its argument.
				SubGoal_StudentsJoinClubsSaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsJoinClubsSaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			typedInstance = (SubGoal_StudentsJoinClubsSaveData)instance;
			((ITypedFormatter<SubGoal_StudentsJoinClubsSaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsJoinClubsSaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsJoinClubsSaveData);
			SubGoal_StudentsJoinClubsSaveData typedInstance;
			if (ReferenceEquals(null, instance)) {
				// Create runs before Deserialise on the same reader, so Deserialise reads whatever
				// follows the header and integer that Create consumed.
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsJoinClubsSaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				typedInstance = (SubGoal_StudentsJoinClubsSaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsJoinClubsSaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsJoinClubsSaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			// Returns the typed instance as object; when the type is a struct, this boxes it.
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsJoinClubsSaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsJoinClubsSaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsJoinClubsSaveData
		SubGoal_StudentsJoinClubsSaveData CreateTyped(ref MessagePackReader reader) {
			// Moves the reader past an array header of any length and then past one integer.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			return new SubGoal_StudentsJoinClubsSaveData();
		}
		
		// Serialise for SubGoal_StudentsJoinClubsSaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsJoinClubsSaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// The written array length is 1, matching the single integer written next, so the
			// header and its contents agree.
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsJoinClubsSaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsJoinClubsSaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			// The count from the header is kept in length and reduced by one for the integer just
			// read, which gives 0 for the array Serialise writes.
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			--length;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Executes once, before the first use of this formatter class.
		/// </summary>
		static JALTETOR_SubGoal_StudentsJoinClubsSaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}


	// Formatter for 'SubGoal_StudentsMeetingCriteriaSaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsMeetingCriteriaSaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsMeetingCriteriaSaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsMeetingCriteriaSaveData>, ITypedFormatter, IObjectFormatter {
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// Always true, matching Serialise, whose output opens with an array header.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		/// <summary>
		/// Private; false for any storage type, via ReturnsCreatedObject.
		/// </summary>
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		/// <summary>
		/// Private; false for any type, via IsFormatterForType, even the save-data type this class
		/// formats.
		/// </summary>
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		SubGoal_StudentsMeetingCriteriaSaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsMeetingCriteriaSaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsMeetingCriteriaSaveData);
			SubGoal_StudentsMeetingCriteriaSaveData typedInstance;
			// default of the target type is passed so that the typed Serialise is still called;
			// its output does not depend on the value.
			if (ReferenceEquals(null, instance)) {
				SubGoal_StudentsMeetingCriteriaSaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsMeetingCriteriaSaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			typedInstance = (SubGoal_StudentsMeetingCriteriaSaveData)instance;
			((ITypedFormatter<SubGoal_StudentsMeetingCriteriaSaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsMeetingCriteriaSaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsMeetingCriteriaSaveData);
			SubGoal_StudentsMeetingCriteriaSaveData typedInstance;
			// No instance given: one is built from the stream by Create, filled by Deserialise,
			// and written back to instance.
			if (ReferenceEquals(null, instance)) {
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsMeetingCriteriaSaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				typedInstance = (SubGoal_StudentsMeetingCriteriaSaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsMeetingCriteriaSaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsMeetingCriteriaSaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsMeetingCriteriaSaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsMeetingCriteriaSaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsMeetingCriteriaSaveData
		SubGoal_StudentsMeetingCriteriaSaveData CreateTyped(ref MessagePackReader reader) {
			// Reads and discards the array header and one integer before building the object.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			return new SubGoal_StudentsMeetingCriteriaSaveData();
		}
		
		// Serialise for SubGoal_StudentsMeetingCriteriaSaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsMeetingCriteriaSaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// Emits the array [1] for any instance, null included.
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsMeetingCriteriaSaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsMeetingCriteriaSaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			// No member values follow; length is 0 when the input came from Serialise, and Success
			// is returned regardless of the values read.
			--length;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Creates the empty lookup once, with initial capacity 8.
		/// </summary>
		static JALTETOR_SubGoal_StudentsMeetingCriteriaSaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}


	// Formatter for 'SubGoal_StudentsMovedInSaveData'.
	
	///<summary>
	// Generated formatter for 'SubGoal_StudentsMovedInSaveData'.
	///</summary>
	unsafe public class JALTETOR_SubGoal_StudentsMovedInSaveDataAotFormatter : ITypedFormatter<SubGoal_StudentsMovedInSaveData>, ITypedFormatter, IObjectFormatter {
		/// <summary>
		/// False for any type; no cycle tracking is requested for this save-data type.
		/// </summary>
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		
		readonly AotVersionInfo _versionInfo;
		
		
		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, storageType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, storageType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateObject(storageType, serialiser, ref reader);
		bool WillReturnCreatedObject(Type storageType) => ReturnsCreatedObject(storageType);
		/// <summary>
		/// Private; forwards to IsFormatterForType, which returns false for every type.
		/// </summary>
		bool IsFormatterFor(Type type) => IsFormatterForType(type);
		SubGoal_StudentsMovedInSaveData Create(ref MessagePack.MessagePackReader reader) => CreateTyped(ref reader);
		static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup;
	
		// Serialise for SubGoal_StudentsMovedInSaveData
		// Protocol Version: 1
		void SerialiseObject(object instance, Type storageTypeFromFormatter, ref MessagePackWriter writer, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsMovedInSaveData);
			SubGoal_StudentsMovedInSaveData typedInstance;
			// A null instance becomes default and still goes through the typed Serialise, so the
			// output is the same array [1].
			if (ReferenceEquals(null, instance)) {
				SubGoal_StudentsMovedInSaveData nullInstance = default;
				((ITypedFormatter<SubGoal_StudentsMovedInSaveData>)this).Serialise(nullInstance, ref writer, serialiser);
				return;
			}
			typedInstance = (SubGoal_StudentsMovedInSaveData)instance;
			((ITypedFormatter<SubGoal_StudentsMovedInSaveData>)this).Serialise(typedInstance, ref writer, serialiser);
		}

		// Deserialise for SubGoal_StudentsMovedInSaveData
		// Protocol Version: 1
		CalviZa.Result DeserialiseObject(ref object instance, Type storageTypeFromFormatter, ref MessagePackReader reader, Serialiser serialiser) {
			var storageType = typeof(SubGoal_StudentsMovedInSaveData);
			SubGoal_StudentsMovedInSaveData typedInstance;
			// The null branch is the only path that creates an object; it reads through Create
			// first and then Deserialise.
			if (ReferenceEquals(null, instance)) {
				var objectResult = Create(ref reader);
				var deserialiseResult = ((ITypedFormatter<SubGoal_StudentsMovedInSaveData>)this).Deserialise(ref objectResult, ref reader, serialiser);
				instance = objectResult;
				return deserialiseResult;
			}
			else {
				typedInstance = (SubGoal_StudentsMovedInSaveData)instance;
				return ((ITypedFormatter<SubGoal_StudentsMovedInSaveData>)this).Deserialise(ref typedInstance, ref reader, serialiser);
			}
		}

		// Create for SubGoal_StudentsMovedInSaveData
		object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader) {
			// The result is built from the reader alone, through Create and CreateTyped.
			return Create(ref reader);
		}

		// WillReturnCreatedObject for for SubGoal_StudentsMovedInSaveData
		bool ReturnsCreatedObject(Type storageType) {
			return false;
		}

		// IsFormatterFor for for SubGoal_StudentsMovedInSaveData
		bool IsFormatterForType(Type type) {
			return false;
		}
		
		// Create for SubGoal_StudentsMovedInSaveData
		SubGoal_StudentsMovedInSaveData CreateTyped(ref MessagePackReader reader) {
			// Consumes one array header, then one integer read into version, before the new object
			// is constructed.
			reader.ReadArrayHeader();
			int version = reader.ReadInt32();
			return new SubGoal_StudentsMovedInSaveData();
		}
		
		// Serialise for SubGoal_StudentsMovedInSaveData
		// Protocol Version: 1
		public void Serialise(SubGoal_StudentsMovedInSaveData instance, ref MessagePackWriter writer, Serialiser serialiser) {
			// Exactly one element is announced and then written: the integer 1; no fields of the
			// instance are written.
			writer.WriteArrayHeader(1);
			writer.WriteInt32(1);
		}

		// Deserialise for SubGoal_StudentsMovedInSaveData
		// Protocol Version: 1
		public CalviZa.Result Deserialise(ref SubGoal_StudentsMovedInSaveData instance, ref MessagePackReader reader, Serialiser serialiser) {
			// The header count is read into length, which ends at 0 after the integer for data
			// written by Serialise; the instance is returned untouched with Success.
			int length = reader.ReadArrayHeader();
			var version = reader.ReadInt32();
			--length;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Builds the empty lookup with capacity 8, once for this class.
		/// </summary>
		static JALTETOR_SubGoal_StudentsMovedInSaveDataAotFormatter () {
			memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>(8);
		}
	}

}
