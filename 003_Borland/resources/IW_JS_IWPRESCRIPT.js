// Page state the rendered page sets and reads, and the lock: a "loading" picture shown while a
// submit is on its way (createIWLocker makes it, ActivateLock lets a submit show it).
var PageIsLoaded = false;
var GSubmitting = false;
var GActivateLock = false;
var GLocker = null;

function createIWLocker(ASrc) {
  GLocker = document.createElement("img");
  GLocker.src = ASrc;
  GLocker.style.display = "none";
  document.body.appendChild(GLocker);
}

function ActivateLock() {
  GActivateLock = true;
}

// A submit that did not go (its validation failed) or has been answered: the lock goes.
function ReleaseLock() {
  GSubmitting = false;
  if (GLocker != null) {
    GLocker.style.display = "none";
  }
}
