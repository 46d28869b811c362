/*
 * Packets convert between their own properties and a byte-keyed dictionary by emitting IL that
 * reads or writes each property carrying PacketParameterAttribute. SetValue fills the properties
 * from a dictionary, and GetPacket builds a new dictionary from them. Each caches its generated
 * delegate in a static map keyed by the runtime type, so reflection and emission happen only on
 * the first call for that type. Failures in either direction are caught and stored as the error
 * message, and IsValid is cleared; it stays false until a constructor or SetErrorMessage(true,
 * ...) sets it again.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;

namespace Garnorex.Photon.Packet
{
	public abstract class PacketBase
	{
		private string errorMessage;
		/// <summary>
		/// Setter delegates per concrete packet type. The dictionary object is also its own lock,
		/// and that lock is held only for lookup and insert.
		/// </summary>
		static private Dictionary< Type, Action< PacketBase, Dictionary< byte, object > > > setValueMethodList = new Dictionary< Type, Action< PacketBase, Dictionary< byte, object > > >();
		/// <summary>
		/// Dictionary builders per concrete type. This map has its own lock, so generating a setter
		/// and generating a builder never wait on each other.
		/// </summary>
		static private Dictionary< Type, Func< PacketBase, Dictionary<byte,object> > > getPacketMethodList = new Dictionary< Type, Func< PacketBase, Dictionary<byte,object> > >();

		public abstract byte Code{ get; }
		/// <summary>
		/// Returns a constant string and reads no state.
		/// </summary>
		public static string getCacheTypeName()
		{
			return "ILGenerator";
		}
		/// <summary>
		/// Counts only cached setter delegates, so a type used only with GetPacket is not included.
		/// </summary>
		public static int getRefSize()
		{
			int count;
			lock( setValueMethodList )
			{
				count = setValueMethodList.Count;
			}
			return count;

		}
		public bool IsValid { get; private set; }

		public PacketBase()
		{
			IsValid = true;
		}
		public PacketBase( Dictionary<byte,object> parameters )
		{
			IsValid = true;
			// SetValue is virtual, so a derived override runs here before the derived constructor
			// body. Its false result is dropped but can be seen through IsValid.
			SetValue( parameters );
		}

		protected void SetErrorMessage( string errorMessage )
		{
			// The one-argument form always marks the packet invalid.
			SetErrorMessage( false, errorMessage );
		}

		/// <summary>
		/// Passing true records a message while keeping or restoring validity. The message replaces
		/// any earlier one.
		/// </summary>
		protected void SetErrorMessage( bool valid, string errorMessage )
		{
			IsValid = valid;
			this.errorMessage = errorMessage;
		}

		public string GetErrorMessage()
		{
			// Never returns null: if no message was set, an empty string is returned.
			if( errorMessage == null )
			{
				return string.Empty;
			}
			return errorMessage;
		}

		/// <summary>
		/// Returns false and records the exception text if generation or assignment fails.
		/// Properties assigned before the failing one keep their new values, because the delegate
		/// sets them one after another.
		/// </summary>
		public virtual bool SetValue( Dictionary<byte, object> parameters )
		{
			try
			{
				Action< PacketBase, Dictionary< byte, object > > setValue;
				bool cached;
				int beforeCount;
				// Only the lookup is locked. Generation below runs unlocked, so two threads may
				// build the delegate for the same type at once.
				lock( setValueMethodList )
				{
					cached = setValueMethodList.TryGetValue( GetType(), out setValue );
					beforeCount = setValueMethodList.Count;
				}
				if( false == cached )
				{
					// GetType()のSetValue用の関数をILGeneratorで作成
					string methodName =	"IlSetValue" + beforeCount;
					// The delegate takes the packet and the dictionary and returns nothing. It is
					// owned by PacketBase and casts to the concrete type inside.
					var dynamicMethod = new System.Reflection.Emit.DynamicMethod(
						methodName,
						null,
						new Type[]{ 
							typeof( PacketBase ),
							typeof( Dictionary< byte, object > ) },
						typeof( PacketBase ) );
					var ilGenerator = dynamicMethod.GetILGenerator();

					// ローカル変数用意しない
					MethodInfo getValueMethod = typeof( Dictionary< byte, object > ).GetProperty( "Item" ).GetGetMethod(); // get_Item(Byte): System.Object
					MethodInfo containsKeyMethod = typeof( Dictionary< byte, object > ).GetMethod( "ContainsKey" ); // ContainsKey(Byte): Boolean

					// Each public property with the attribute gets one assignment step, in the
					// order GetProperties returns them. Unmarked properties are skipped.
					foreach( var property in GetType().GetProperties() )
					{
						var packetParam = System.Attribute.GetCustomAttribute( property, typeof( PacketParameterAttribute ) ) as PacketParameterAttribute;
						if( null != packetParam )
						{
							byte code = packetParam.Code;

							// Passing true also returns a non-public setter, so properties
							// declared with private set are found.
							MethodInfo setMethod = GetType().GetProperty( property.Name ).GetSetMethod( true );
							// An optional parameter is assigned only when its key exists. A
							// missing key leaves the property unchanged instead of failing.
							if( packetParam.IsOptional )
							{
								// コードが存在するかどうか
								Label contains = ilGenerator.DefineLabel();
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_1 );
								// Ldc_I4 carries the full int, so codes 128 to 255 reach
								// ContainsKey unchanged.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4, (int)code );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Callvirt, containsKeyMethod );

								// False means the key is absent, so control jumps past the
								// assignment to the label marked after the setter call.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Brfalse_S, contains );

									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
									// The cast to the concrete type is needed because the setter
									// belongs to that type, not to PacketBase.
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_1 );
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4, (int)code );

									ilGenerator.Emit(System.Reflection.Emit.OpCodes.Callvirt, getValueMethod);
									if( property.PropertyType.IsByRef )
									{
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, property.PropertyType );
									}
									else if( property.PropertyType.IsGenericType &&
										property.PropertyType.GetGenericTypeDefinition() == typeof( Nullable<> ) &&
										property.PropertyType.GetGenericArguments()[ 0 ].IsEnum )
									{
										// For a nullable enum, a non-null boxed enum is unboxed to
										// the enum and wrapped by the Nullable constructor. A null
										// value instead goes through Unbox_Any to the Nullable
										// type, which gives an empty Nullable.
										Label next = ilGenerator.DefineLabel();
										Label end = ilGenerator.DefineLabel();

										// 配列からデータを獲得したデータを複製(dup)し、nullとの比較(ldnull,beq_s)
										// Nullableの場合、nullの場合はget_Value()呼べないため。
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Dup );
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldnull );
										// Beq_S consumes the copy and the null, leaving the
										// original value for whichever branch runs.
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Beq_S, next );

										// nullでない場合はGetValueでデータ取得
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Unbox_Any, property.PropertyType.GetGenericArguments()[ 0 ] );
										// Nullableのコンストラクタ呼び出し
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Newobj, property.PropertyType.GetConstructor( property.PropertyType.GetGenericArguments() ) );
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Br_S, end );
										ilGenerator.MarkLabel( next );
										ilGenerator.Emit( System.Reflection.Emit.OpCodes.Unbox_Any, property.PropertyType );
										ilGenerator.MarkLabel( end );
								}
								else
								{
									// Unbox_Any unboxes value types and acts as a cast for
									// reference types. A null value for a non-nullable value type
									// throws here, and the exception is caught below.
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Unbox_Any, property.PropertyType );
								}

							ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, setMethod );

								ilGenerator.MarkLabel( contains );
							}
							else
							{
								// A required parameter reads its key without checking, so a
								// missing key throws KeyNotFoundException from the indexer and
								// SetValue returns false.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_1 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4, (int)code );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Callvirt, getValueMethod );
								if( property.PropertyType.IsByRef )
								{
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, property.PropertyType );
								}
								else
								{
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Unbox_Any, property.PropertyType );
								}
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, setMethod );
							}
					}
					}

					ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ret );

					setValue = (Action<PacketBase, Dictionary<byte,object>>)dynamicMethod.CreateDelegate(typeof(Action<PacketBase, Dictionary<byte,object>>));
					lock( setValueMethodList )
					{
						// Indexer assignment rather than Add, so a delegate built at the same time
						// for the same type replaces the earlier one instead of throwing.
						setValueMethodList[ GetType() ] = setValue;
					}
				}

				// A null dictionary throws at the first marked property, and the exception is
				// caught below.
				setValue( this, parameters );
			}
			catch( Exception e )
			{
				// The full exception text, including the stack trace, becomes the error message.
				SetErrorMessage( false, e.ToString() );
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a new dictionary on every call. On failure it returns an empty one and marks the
		/// packet invalid, so an empty result alone does not mean an error.
		/// </summary>
		public virtual Dictionary<byte, object> GetPacket()
		{
			try{
				Func<PacketBase,Dictionary<byte,object>> getPacket;
				bool cached;
				int beforeCount;
				// Same pattern as SetValue: locked lookup, unlocked generation, locked store.
				lock( getPacketMethodList )
				{
					cached = getPacketMethodList.TryGetValue( GetType(), out getPacket );
					beforeCount = getPacketMethodList.Count;
				}
				if( false == cached )
				{
					// GetType()のGetPacket用の関数をILGeneratorで作成
					string methodName = "IlGetPacket" + beforeCount;
					var dynamicMethod = new System.Reflection.Emit.DynamicMethod(
						methodName,
						typeof( Dictionary< byte, object > ),
						new Type[] { typeof( PacketBase ) },
						typeof( PacketBase ) );

					var ilGenerator = dynamicMethod.GetILGenerator();

					MethodInfo addMethod = typeof( Dictionary<byte, object> ).GetMethod( "Add" ); // Add(Byte, Object): Void

					// Local 0 holds the dictionary being filled. Every Add loads it first, and it
					// is returned at the end.
					ilGenerator.DeclareLocal( typeof( Dictionary< byte, object > ) ); // System.Collections.Generic.Dictionary`2[System.Byte,System.Object]
					ilGenerator.Emit( System.Reflection.Emit.OpCodes.Newobj, typeof( Dictionary<byte, object> ).GetConstructor( Type.EmptyTypes ) );
					ilGenerator.Emit( System.Reflection.Emit.OpCodes.Stloc_0 );
					foreach( var property in GetType().GetProperties() )
					{
						var param = System.Attribute.GetCustomAttribute( property, typeof( PacketParameterAttribute ) ) as PacketParameterAttribute;
						if( null != param )
						{
							byte code = param.Code;

							MethodInfo getMethod = GetType().GetProperty( property.Name ).GetGetMethod();

							// Optional reference-type values are added only when the getter
							// returns non-null, so a null property produces no key at all.
							if( param.IsOptional &&
								property.PropertyType.IsClass )
							{
								// 任意引数かつ参照型のパターン
								Label next = ilGenerator.DefineLabel ();
							ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
							ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );
							ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, getMethod );
							// Brfalse_S treats a null reference as false and skips the Add.
							ilGenerator.Emit( System.Reflection.Emit.OpCodes.Brfalse_S, next );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldloc_0 );
								// Ldc_I4_S takes a signed byte, so codes 128 to 255 are pushed as
								// negative ints; for example 200 becomes -56, which Add's byte
								// parameter truncates back to 200.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4_S, code );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, getMethod );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Callvirt, addMethod );

								ilGenerator.MarkLabel( next );
							}
							else if( param.IsOptional &&
								property.PropertyType.IsGenericType &&
								property.PropertyType.GetGenericTypeDefinition() == typeof( Nullable<> ) )
							{
								// 任意引数かつnullableのパターン
								Label next = ilGenerator.DefineLabel ();

		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);

		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Castclass, GetType());

		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Call, getMethod);

		// Boxing a Nullable without a value gives null, so an empty nullable skips the Add.
		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Box, property.PropertyType);
		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Ldnull);
		ilGenerator.Emit(System.Reflection.Emit.OpCodes.Beq_S, next);

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldloc_0 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4_S, code );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, getMethod );

								// The value is boxed again for Add. Boxing a Nullable stores the
								// underlying value, so the dictionary holds for example a boxed
								// int, not an int?.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Box, property.PropertyType );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Callvirt, addMethod );

								ilGenerator.MarkLabel( next );
							}
							else
							{
								// それ以外
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldloc_0 );
								// Required parameters, and optional value types that are not
								// Nullable, are always added. A null reference-type value is
								// stored as null.
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldc_I4_S, code );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldarg_0 );
								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Castclass, GetType() );

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Call, getMethod );

								// Value types are boxed to match Add's object parameter. Reference
								// types are passed as they are.
								if( false ==property.PropertyType.IsClass )
								{
									ilGenerator.Emit( System.Reflection.Emit.OpCodes.Box, property.PropertyType );
								}

								ilGenerator.Emit( System.Reflection.Emit.OpCodes.Callvirt, addMethod );
							}
						}
					}
					// 変数辞書をPush
					ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ldloc_0 );
					// 以下、固定コード
					ilGenerator.Emit( System.Reflection.Emit.OpCodes.Ret );

					getPacket = (Func<PacketBase,Dictionary<byte, object>>)dynamicMethod.CreateDelegate(typeof(Func<PacketBase, Dictionary<byte,object>>));
					lock( getPacketMethodList )
					{
						getPacketMethodList[ GetType() ] = getPacket;
					}
				}

				return getPacket( this );
			}
			catch( Exception e )
			{
				SetErrorMessage( false, e.ToString() );
			}
			// Reached only after an exception, so the caller gets an empty dictionary.
			return new Dictionary<byte, object>();
		}
	}
}
