/*
 * Declares a parameterless delegate whose call returns a task to await.
 */
using System.Threading.Tasks;

public delegate Task AsyncAction();
