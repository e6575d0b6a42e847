# Build and test the RS08 tool: the .NET SDK builds net48, Mono runs it.
# `make run` starts the program against the RS08 stand-in (stubs/) on a socat pty pair.
.PHONY: all build test run

SHIM = stubs/bin/ptyserial.so
PORT = /tmp/ttyRS08

all: build

build:
	dotnet build src/RS08Application.csproj

$(SHIM): stubs/ptyserial.c
	mkdir -p stubs/bin
	gcc -shared -fPIC -o $@ $< -ldl

test: build $(SHIM)
	LD_PRELOAD=$(CURDIR)/$(SHIM) xvfb-run -a dotnet test tests/RS08Application.Tests

run: build $(SHIM)
	rm -f $(PORT) $(PORT)-dev; \
	socat pty,raw,echo=0,link=$(PORT) pty,raw,echo=0,link=$(PORT)-dev & socat=$$!; \
	while [ ! -e $(PORT)-dev ]; do sleep 0.1; done; \
	python3 stubs/rs08_device.py $(PORT)-dev & device=$$!; \
	trap 'kill $$device $$socat' EXIT; \
	LD_PRELOAD=$(CURDIR)/$(SHIM) mono src/bin/Debug/net48/RS08Application.exe
