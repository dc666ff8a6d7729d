using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Entity look-ups the staff jobs make through an EntityManager.
/// </summary>
public static class EntityJobExtensions
{
	public static bool IsValid(this Entity entity) => entity != Entity.Null;

	public static bool IsNull(this Entity entity) => entity == Entity.Null;

	/// <summary> The animation-side object of type T that the entity plays; none is kept, so null. </summary>
	public static T PlayAnim<T>(this Entity entity) where T : class => null;

	public static string ToNameString(this Entity entity) => entity.ToString();

	public static bool Has<T>(this Entity entity, EntityManager entityManager) => entityManager.HasComponent<T>(entity);

	public static bool Exists(this Entity entity, EntityManager entityManager) => entityManager.Exists(entity);

	public static T GetData<T>(this Entity entity, EntityManager entityManager) => entityManager.GetComponentData<T>(entity);

	public static T GetComponentData<T>(this Entity entity, EntityManager entityManager) => entityManager.GetComponentData<T>(entity);

	public static T GetComponent<T>(this Entity entity) => World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<T>(entity);

	public static T GetQuestRestrictedComponentData<T>(this Entity entity, EntityManager entityManager)
	{
		return entityManager.HasComponent<T>(entity) ? entityManager.GetComponentData<T>(entity) : default(T);
	}
}
