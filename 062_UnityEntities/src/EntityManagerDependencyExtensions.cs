/*
 * Completes or fetches job dependencies for one component type through the entity manager's
 * checked data access and its dependency manager. Generic overloads get the index from
 * TypeManager.GetTypeIndex<T>(); the others take the index directly.
 */
using Unity.Jobs;

namespace Unity.Entities
{
    public unsafe static class EntityManagerDependencyExtensions
    {
        /// <summary>
        /// Completes both readers and writers of T, while CompleteWriteDependency completes only
        /// writers.
        /// </summary>
        public static void CompleteReadAndWriteDependency<T>(this EntityManager entityManager)
            where T : struct
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            ecs->DependencyManager->CompleteReadAndWriteDependency(
                TypeManager.GetTypeIndex<T>());
        }

        public static void CompleteWriteDependency<T>(this EntityManager entityManager)
            where T : struct
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            ecs->DependencyManager->CompleteWriteDependency(
                TypeManager.GetTypeIndex<T>());
        }

        public static JobHandle GetReadDependency<T>(this EntityManager entityManager)
            where T : struct
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            // Passing true asks for the read-only dependency; GetReadWriteDependency passes false.
            return ecs->DependencyManager->GetDependency(TypeManager.GetTypeIndex<T>(), true);
        }

        public static JobHandle GetReadDependency(this EntityManager entityManager, int typeIndex)
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            return ecs->DependencyManager->GetDependency(typeIndex, true);
        }

        public static JobHandle GetReadWriteDependency(this EntityManager entityManager, int typeIndex)
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            return ecs->DependencyManager->GetDependency(typeIndex, false);
        }

        public static JobHandle AddReadWriteDependency(this EntityManager entityManager, int typeIndex, JobHandle handle)
        {
            var ecs = entityManager.GetCheckedEntityDataAccess();
            // Registers handle as a read-write dependency for the type and returns the dependency
            // manager's result.
            return ecs->DependencyManager->AddDependency(typeIndex, false, handle);
        }
    }
}
